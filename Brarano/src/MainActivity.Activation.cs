/*
 * Handles the activation screen and the start-up of the main screen. The copy button puts the
 * shown identification code on the clipboard, and the validate button stores the typed key in
 * ACTIVATION.CURRENT before it calls Validate_Activation. Encrypt reduces a string to a
 * six-character code built from its SHA-1 hash. Decrypt turns a key back into its text and sets
 * the licence period from the key's last three characters. Initialize_All then sets up the tester
 * singletons, the UI and the event handlers, and swaps the activation view for the main view.
 */
using System;
using System.Text;
using Android.Widget;
using AndroidX.AppCompat.App;
using Dortetia.DexterLib.Listeners.Single;
using Brarano.Classes;
using Exception = System.Exception;

namespace Brarano
{
    public partial class MainActivity : AppCompatActivity, IPermissionListener
    {
        void BtnCopyIdentificationCode_Click(object? sender, EventArgs e)
        {
            try
            {
                TextView txtIdentificationCode = FindViewById<TextView>(Resource.Id.txtIdentificationCode);
                // Nothing is copied and no toast is shown when the code field is empty.
                if (txtIdentificationCode.Text.Length > 0)
                {
                    // The call is not awaited, so the toast can appear before the clipboard write
                    // has finished.
                    Xamarin.Essentials.Clipboard.SetTextAsync(txtIdentificationCode.Text);
                    RunOnUiThread(() =>
                    {
                        Android.Widget.Toast.MakeText(this, LANGUAGE.Get_Entrie(66), Android.Widget.ToastLength.Short).Show();
                    });
                }
            }
            catch (Exception ex)
            {

            }

        }
        void BtnValidateActivation_Click(object? sender, EventArgs e)
        {
            try
            {
                TextView txtNewActivationKey = FindViewById<TextView>(Resource.Id.txtNewActivationKey);
                // The entered key is kept in the shared activation state, which is where
                // Validate_Activation works from.
                ACTIVATION.CURRENT.ACTIVATION_KEY = txtNewActivationKey.Text;

                Validate_Activation(true);
            }
            catch (Exception ex)
            {

            }
        }
        public string Encrypt(string the_string)
        {
            StringBuilder stringBuilder = new StringBuilder();
            string strOutput = "";
            try
            {
                // Inputs of five characters or fewer skip all the work, and an empty string is
                // returned.
                if (the_string.Length > 5)
                {
                    // The input is encoded as UTF-32 before hashing, so the same text always gives
                    // the same digest.
                    byte[] binary = System.Text.Encoding.UTF32.GetBytes(the_string);
                    System.Security.Cryptography.SHA1 sha1 = System.Security.Cryptography.SHA1.Create();
                    byte[] hash = sha1.ComputeHash(binary);
                    // A 20-byte SHA-1 digest becomes 28 Base64 characters, and the last of them is
                    // '=' padding.
                    string hashoutput = Convert.ToBase64String(hash);

                    // Only letters and digits pass this filter, so the Base64 characters '+', '/'
                    // and '=' are dropped.
                    foreach (var chr in hashoutput)
                    {
                        if ((chr >= '0' && chr <= '9') ||
                        (chr >= 'A' && chr <= 'Z') ||
                        (chr >= 'a' && chr <= 'z') ||
                        (chr == '.' || chr == '_'))
                            stringBuilder.Append(chr);
                    }
                    the_string = stringBuilder.ToString().ToUpper();

                    // Six characters are picked: the first, four spaced count apart, and the last.
                    // Example: 27 filtered characters give count 5, so indices 0, 5, 10, 15, 20
                    // and 26 are used.
                    int count = (int)Math.Floor(the_string.Length / 5.0);
                    strOutput += the_string[0].ToString();
                    for (int i = 1; i < 5; i++)
                    {
                        strOutput += the_string[i * count];
                    }
                    strOutput += the_string[the_string.Length - 1];
                }
            }
            catch (System.Exception ex)
            {

            }
            // The result is an empty string when the input is short or an exception was swallowed.
            return strOutput;
        }
        public string Decrypt(string the_string)
        {
            string strOutput = "";
            try
            {
                // The key is read as ASCII and reversed. Each byte is then mapped through MaskBit
                // into bin2 at the same position.
                byte[] bin1 = System.Text.Encoding.ASCII.GetBytes(the_string);
                byte[] bin2 = new byte[bin1.Length];
                Array.Reverse(bin1, 0, bin1.Length);
                byte b1 = 0;
                int count = 0;
                foreach (byte b in bin1)
                {
                    b1 = 0;
                    b1 = MaskBit(b);
                    bin2[count] = b1;
                    count += 1;
                }
                string output = System.Text.Encoding.ASCII.GetString(bin2);
                // The last three decoded characters hold the duration, and everything before them
                // is the returned text. Output of three characters or fewer returns an empty
                // string and leaves the period unchanged.
                if (output.Length > 3)
                {
                    string duration = output.Substring(output.Length - 3, 3);
                    strOutput = output.Substring(0, output.Length - 3);
                    string strduration = string.Empty;
                    string[] binary = { "K", "P", "E", "W", "3", "1", "U", "A", "N", "9" };
                    foreach (var item in duration)
                    {
                        // Each duration character adds its index in the table as a decimal digit.
                        // Example: characters at indices 0, 1 and 2 give "012", which is 12 days.
                        strduration += Array.IndexOf(binary, item.ToString());
                    }
                    if (int.TryParse(strduration, out int intDuration))
                    {
                        // A parsed duration of zero sets the period to 999999 days.
                        if (intDuration == 0)
                        {
                            ACTIVATION.CURRENT.LICENSE_PERIOD_DAYS = 999999;
                        }
                        else
                        {
                            ACTIVATION.CURRENT.LICENSE_PERIOD_DAYS = intDuration;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {

            }
            return strOutput;
        }
        /// <summary>
        /// Digit bytes '0'–'4' and '5'–'9' are swapped by adding or subtracting 5. Uppercase
        /// 'A'–'M' and 'N'–'Z' are swapped by adding or subtracting 13. Other bytes come back
        /// unchanged unless a later range matches.
        /// </summary>
        private byte MaskBit(byte bIN)
        {
            byte bReturn = bIN;
            try
            {
                // The ranges do not overlap, so at most one branch changes the byte.
                if (bIN <= 52 && bIN >= 48)
                    bReturn = Convert.ToByte(bIN + 5);
                if (bIN <= 57 && bIN >= 53)
                    bReturn = Convert.ToByte(bIN - 5);
                if (bIN <= 77 && bIN >= 65)
                    bReturn = Convert.ToByte(bIN + 13);
                if (bIN <= 90 && bIN >= 78)
                    bReturn = Convert.ToByte(bIN - 13);
                if (bIN <= 109 && bIN >= 97)
                    bReturn = Convert.ToByte(bIN + 26);
                if (bIN <= 122 && bIN >= 110)
                    bReturn = Convert.ToByte(bIN - 26);
            }
            catch (System.Exception ex)
            {

            }
            return bReturn;
        }

        private void Initialize_All()
        {
            try
            {
                // The singletons are fetched first and initialized afterwards, in this fixed
                // order, before any UI or settings work starts.
                CALIBRATION = Calibration_Manager.Instance;
                DEBUG = Debug_Manager.Instance;
                BRAKETESTER = BraketesterController.Instance;
                BRAKETESTER_VALUES = Braketester_Values.Instance;
                UTILS = Utils.Instance;
                PAD_VALUES = PAD_Values.Instance;
                SUSPENSION = Suspensiontester.Instance;
                SIDESLIP = Sideslip_Test.Instance;
                RESULTS = Results.Instance;
                PAD = PAD_Manager.Instance;
                DATABASE_MANAGER = new Database_Manager();
                CALIBRATION.Initialize();
                BRAKETESTER_VALUES.Initialize();
                UTILS.Initialize();
                BRAKETESTER.Initialize();
                SUSPENSION.Initialize();
                SIDESLIP.Initialize();

                // These handlers are attached before PAD.Initialize, so any log or exception
                // events raised while it starts can reach them.
                PAD.PADErrorLog += PAD_PADErrorLog;
                PAD.PADLog += PAD_PADLog;
                PAD.PADExceptiopn += PAD_PADExceptiopn;
                PAD.Initialize();
                RESULTS.Initialize();
                Initialize_UI_Elements();
                Initialize_Database();
                // Calibration is imported only after Initialize_Database has run.
                CALIBRATION.Import();
                BraketesterController.PADConnectionStatusChanged += BraketesterController_PADConnectionStatusChanged;
                Load_Settings();
                ConfigureLeftGauge();
                ConfigureRightGauge();
                ConfigureDifferenceGauge();
                ConfigureChart();

                // The activation view is hidden and the main view is shown, because this runs once
                // activation has been accepted.
                FindViewById(Resource.Id.ViewActivation).Visibility = Android.Views.ViewStates.Gone;
                FindViewById(Resource.Id.ViewMain).Visibility = Android.Views.ViewStates.Visible;
                ScreenControl(Screens.Main);
                New_Brake();

                BraketesterController.BraketesterStatusChanged += BraketesterController_BraketesterStatusChanged;
                BraketesterController.BraketesterValuesReceived += BraketesterController_BraketesterValuesReceived;
                Suspensiontester.SuspensiontesterStatusChanged += Suspensiontester_SuspensiontesterStatusChanged;
                Suspensiontester.SuspensiontesterWeightReceived += Suspensiontester_SuspensiontesterWeightReceived;
                Suspensiontester.SuspensiontesterTestValuesReceived += Suspensiontester_SuspensiontesterTestValuesReceived;
                Sideslip_Test.SideslipTestStatusChanged += Sideslip_Test_SideslipTestStatusChanged;
                Sideslip_Test.SideslipDisplacementReceived += Sideslip_Test_SideslipDisplacementReceived;

                // With AutoReset false, the timer fires once each time it is started.
                // RESULTS_DISPLAY_TIME is taken in seconds, so 5 gives 5000 ms.
                TimerDisplayResults.AutoReset = false;
                TimerDisplayResults.Interval = SETTINGS.CURRENT.RESULTS_DISPLAY_TIME * 1000d;
                TimerDisplayResults.Elapsed += TimerDisplayResults_Elapsed;
            }
            catch (System.Exception ex)
            {
                // Any failure stops the remaining setup steps, and the exception is passed to the
                // debug manager.
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Initialize_All subscribes this handler to PAD exception events, and the empty body
        /// discards them.
        /// </summary>
        private void PAD_PADExceptiopn(System.Exception ex)
        {

        }

        /// <summary>
        /// Initialize_All subscribes this handler to PAD log events, and the empty body discards
        /// the messages.
        /// </summary>
        private void PAD_PADLog(string Function, string Log)
        {

        }

        private void PAD_PADErrorLog(string Function, System.Exception ex)
        {

        }
    }
}
