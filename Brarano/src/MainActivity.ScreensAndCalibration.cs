/*
 * Switches the activity between its screens and passes the operator's calibration and motor button
 * presses on to the test-rig objects. ScreenControl hides every content and button layout, then
 * shows the set for the requested screen, fills result labels from RESULTS where needed, and
 * records the previous and current screen. The drawer handler matches the tapped item's text
 * against LANGUAGE entries to pick a settings or calibration screen, and for calibration screens
 * puts the matching tester into its Calibrating status. Calibration handlers vibrate, parse a
 * reference value from a text box and hand it to BRAKETESTER, SUSPENSION or SIDESLIP, while motor
 * handlers highlight one button of an on/off pair and send a relay command through PAD.
 */
using System;
using System.IO;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;

using System.Linq;
using Android.Util;
using AndroidX.RecyclerView.Widget;
using Dortetia.DexterLib.Listeners.Single;

using Brarano.Classes;

using Google.Android.Material.Navigation;

using AndroidX.ViewPager.Widget;
using AndroidX.DrawerLayout.Widget;

using OxyPlot;
using OxyPlot.Series;
using Android.Provider;
using Java.IO;
using Android.Runtime;
using Android.Net;
using Zeroconf;
using Renci.SshNet;
using Xamarin.Essentials;

using static Brarano.Classes.Sideslip_Test;
using static Brarano.Classes.Suspensiontester;
using static Brarano.Classes.BraketesterController;
using Android.Content.Res;


namespace Brarano
{
    public partial class MainActivity : AndroidX.AppCompat.App.AppCompatActivity, IPermissionListener
    {
        /// <summary>
        /// Central screen switch: every screen change goes through here, so a new layout must be
        /// added both to the hide-all block and to its own case, or it stays visible on top of
        /// other screens.
        /// </summary>
        private void ScreenControl(Screens screen)
        {
            // Hides every screen layout first, so each case only has to reveal its own; no layout
            // keeps its old visibility across a switch.
            try
            {
                //Pantallas
                Main_Layout.Visibility                  = ViewStates.Gone;
                Braketest_Layout.Visibility             = ViewStates.Gone;
                Suspension_Test_Layout.Visibility       = ViewStates.Gone;
                Sideslip_Test_Layout.Visibility         = ViewStates.Gone;
                Braketest_Settings_Layout.Visibility    = ViewStates.Gone;
                Suspension_Settings_Layout.Visibility   = ViewStates.Gone;
                Sideslip_Settings_Layout.Visibility     = ViewStates.Gone;
                General_Settings_Layout.Visibility      = ViewStates.Gone;
                PadCalibrationLayout.Visibility         = ViewStates.Gone;
                SuspensionCalibrationLayout.Visibility  = ViewStates.Gone;
                SideslipCalibrationLayout.Visibility    = ViewStates.Gone;

                Braketest_Results_Layout.Visibility     = ViewStates.Gone;
                Suspension_Results_Layout.Visibility    = ViewStates.Gone;
                Sideslip_Results_Layout.Visibility      = ViewStates.Gone;
                Results_Selecetion_Layout.Visibility    = ViewStates.Gone;
                Database_Layout.Visibility              = ViewStates.Gone;
                Password_Layout.Visibility              = ViewStates.Gone;

                //Botones
                btnOpen_Menu.Visibility = ViewStates.Visible;
                // The menu button was just made visible again above, so only the Password case has
                // to hide it; every button bar is then hidden like the screen layouts.
                Main_Buttons_Layout.Visibility          = ViewStates.Gone;
                Suspension_Buttons_Layout.Visibility    = ViewStates.Gone;
                Sideslip_Buttons_Layout.Visibility      = ViewStates.Gone;
                Braketest_Buttons_Layout.Visibility     = ViewStates.Gone;
                Brake_Selection_Buttons_Layout.Visibility = ViewStates.Gone;
                Settings_Buttons_Layout.Visibility      = ViewStates.Gone;
                Brake_Results_Buttons_Layout.Visibility = ViewStates.Gone;
                Suspension_Results_Buttons_Layout.Visibility = ViewStates.Gone;
                Sideslip_Results_Buttons_Layout.Visibility = ViewStates.Gone;
                Database_Buttons_Layout.Visibility      = ViewStates.Gone;
                Password_Buttons_Layout.Visibility      = ViewStates.Gone;

                // The animation is stopped on every switch and restarted only by the Main case, so
                // it runs only while the main screen is shown.
                myGIFImage.StopAnimation();

                switch (screen)
                {
                    // The delete and load buttons are made visible and then invisible a few lines
                    // later, so they end up hidden. Save is shown only when RESULTS holds results.
                    // The grid selection is cleared so that no row picked on an earlier visit
                    // stays selected.
                    case Screens.Database:
                        Database_Layout.Visibility = ViewStates.Visible;
                        Database_Buttons_Layout.Visibility = ViewStates.Visible;
                        Button_Delete_Database.Visibility = ViewStates.Visible;
                        Button_Load_Database.Visibility = ViewStates.Visible;
                        Database_Grid.Visibility = ViewStates.Visible;
                        RegisterLicenseplate_Layout.Visibility = ViewStates.Gone;
                        Database_Grid.SelectedItems.Clear();
                        Button_Delete_Database.Visibility = ViewStates.Invisible;
                        Button_Load_Database.Visibility = ViewStates.Invisible;
                        // Invisible rather than Gone keeps the button's space in the bar, so the
                        // other buttons do not shift when Save is hidden.
                        Button_Save_Database.Visibility = (RESULTS.Have_Results()) ? ViewStates.Visible : ViewStates.Invisible;
                        TitleMessage(Titles.Database);
                        // The grid contents are loaded after the title and buttons are set, each
                        // time the screen is entered.
                        Load_Database();
                        break;

                    // The menu button is hidden only on this screen, so the drawer can't be opened
                    // from the password prompt. The field is emptied so no earlier entry is left
                    // in it.
                    case Screens.Password:
                        btnOpen_Menu.Visibility = ViewStates.Gone;
                        Password_Layout.Visibility = ViewStates.Visible;
                        Password_Buttons_Layout.Visibility = ViewStates.Visible;
                        txtPassword.Text = "";
                        TitleMessage(Titles.None);
                        break;
                    // Only the main screen restarts the GIF and sets the waiting-for-vehicle
                    // title.
                    case Screens.Main:
                        Main_Layout.Visibility = ViewStates.Visible;
                        Main_Buttons_Layout.Visibility = ViewStates.Visible;
                        myGIFImage.StartAnimation();
                        TitleMessage(Titles.Waiting_Vehicle);                        
                        break;

                    // Button colours are set before the brake screen is reset; both are done on
                    // every entry to this screen.
                    case Screens.BrakeTest:
                        Braketest_Layout.Visibility = ViewStates.Visible;
                        Brake_Selection_Buttons_Layout.Visibility = ViewStates.Visible;
                        Control_Brake_Buttons_Color();
                        Reset_Brake_Screen();
                        break;

                    // Weighing and test share the parent layout and button bar and differ only in
                    // which sub-layout is visible. This case clears every weight and efficiency
                    // readout so values from the previous run are not shown.
                    case Screens.Suspension_Weight:
                        Suspension_Test_Layout.Visibility = ViewStates.Visible;
                        Suspension_Buttons_Layout.Visibility = ViewStates.Visible;
                        Suspension_Weighing_Layout.Visibility = ViewStates.Visible;
                        Suspension_Graphic_Layout.Visibility = ViewStates.Gone;

                        SuspensionWeightLeft.Text = "";
                        SuspensionWeightRight.Text = "";
                        SuspensionTotalWeight.Text = "";
                        SuspensionEfficiencyLeft.Text = "";
                        SuspensionEfficiencyRight.Text = "";
                        SuspensionEfficiencyDifference.Text = "";
                        break;

                    // Swaps to the graph sub-layout without clearing the weighing readouts, which
                    // are hidden anyway.
                    case Screens.Suspension_Test:
                        Suspension_Test_Layout.Visibility = ViewStates.Visible;
                        Suspension_Buttons_Layout.Visibility = ViewStates.Visible;
                        Suspension_Weighing_Layout.Visibility = ViewStates.Gone;
                        Suspension_Graphic_Layout.Visibility = ViewStates.Visible;
                        break;

                    // On entry these three buttons are hidden from the sideslip button bar.
                    case Screens.Sideslip_Test:
                        Sideslip_Test_Layout.Visibility = ViewStates.Visible;
                        Sideslip_Buttons_Layout.Visibility = ViewStates.Visible;
                        Button_Sideslip_Rear.Visibility = ViewStates.Gone;
                        Button_Sideslip_Front.Visibility = ViewStates.Gone;
                        Button_Suspension_Results.Visibility = ViewStates.Gone;
                        break;

                    // Each settings and calibration screen shows its own layout with the one
                    // shared Settings_Buttons_Layout.
                    case Screens.General_Settings:
                        General_Settings_Layout.Visibility = ViewStates.Visible;
                        Settings_Buttons_Layout.Visibility = ViewStates.Visible;
                        break;

                    case Screens.Braketest_Settings:
                        Braketest_Settings_Layout.Visibility = ViewStates.Visible;
                        Settings_Buttons_Layout.Visibility = ViewStates.Visible;
                        break;

                    case Screens.Suspension_Settings:
                        Suspension_Settings_Layout.Visibility = ViewStates.Visible;
                        Settings_Buttons_Layout.Visibility = ViewStates.Visible;
                        break;

                    case Screens.Sideslip_Settings:
                        Sideslip_Settings_Layout.Visibility = ViewStates.Visible;
                        Settings_Buttons_Layout.Visibility = ViewStates.Visible;
                        break;

                    // The calibration screens only change visibility here; the tester's
                    // Calibrating status is set by the drawer handler after this call returns.
                    case Screens.Braketest_Calibration:
                        PadCalibrationLayout.Visibility = ViewStates.Visible;
                        Settings_Buttons_Layout.Visibility = ViewStates.Visible;
                        break;

                    case Screens.Suspension_Calibration:
                        SuspensionCalibrationLayout.Visibility = ViewStates.Visible;
                        Settings_Buttons_Layout.Visibility = ViewStates.Visible;
                        break;

                    case Screens.Sideslip_Calibration:
                        SideslipCalibrationLayout.Visibility = ViewStates.Visible;
                        Settings_Buttons_Layout.Visibility = ViewStates.Visible;
                        break;

                    // The results screen is filled first. The table layout is then hidden, and the
                    // table-button click handler is called directly with this and a null
                    // EventArgs, as if the button had been pressed.
                    case Screens.Braketest_Results:
                        Update_Braketest_Results_Screen();
                        TitleMessage(Titles.Results);
                        Braketest_Results_Table_Layout.Visibility = ViewStates.Gone;
                        Button_Brake_Table_Results_Click(this, null);
                        Braketest_Results_Layout.Visibility = ViewStates.Visible;
                        Brake_Results_Buttons_Layout.Visibility = ViewStates.Visible;
                        break;

                    // Axles[0] fills the Front labels and Axles[1] the Rear labels, so
                    // RESULTS.Axles needs at least two entries. With fewer, the IndexOutOfRange is
                    // caught below after the layouts were already made visible, and CurrentScreen
                    // is not updated.
                    case Screens.Suspension_Results:
                        Suspension_Results_Layout.Visibility = ViewStates.Visible;
                        Suspension_Results_Buttons_Layout.Visibility = ViewStates.Visible;
                        Suspension_Results_Table_Layout.Visibility = ViewStates.Gone;
                        Button_Suspension_Table_Results_Click(this, null);

                        // A value of zero or less counts as no measurement and shows an empty
                        // label. Values are printed with zero decimals through
                        // UTILS.DoubleToString.
                        if (RESULTS.Axles[0].SuspensionLeftWeight > 0) ResultsSuspensionWeightFrontLeft.Text = UTILS.DoubleToString(RESULTS.Axles[0].SuspensionLeftWeight, 0); else ResultsSuspensionWeightFrontLeft.Text = "";
                        if (RESULTS.Axles[0].SuspensionRightWeight > 0) ResultsSuspensionWeightFrontRight.Text = UTILS.DoubleToString(RESULTS.Axles[0].SuspensionRightWeight, 0); else ResultsSuspensionWeightFrontRight.Text = "";
                        if (RESULTS.Axles[1].SuspensionLeftWeight > 0) ResultsSuspensionWeightRearLeft.Text = UTILS.DoubleToString(RESULTS.Axles[1].SuspensionLeftWeight, 0); else ResultsSuspensionWeightRearLeft.Text = "";
                        if (RESULTS.Axles[1].SuspensionRightWeight > 0) ResultsSuspensionWeightRearRight.Text = UTILS.DoubleToString(RESULTS.Axles[1].SuspensionRightWeight, 0); else ResultsSuspensionWeightRearRight.Text = "";
                        // An axle total is shown if either side is above zero, and it adds both
                        // sides as stored. Example: left 450 and right 0 gives total "450", while
                        // the right label stays empty.
                        if (RESULTS.Axles[0].SuspensionLeftWeight > 0 || RESULTS.Axles[0].SuspensionRightWeight > 0) ResultsSuspensionTotalWeightFront.Text = UTILS.DoubleToString(RESULTS.Axles[0].SuspensionLeftWeight + RESULTS.Axles[0].SuspensionRightWeight, 0); else ResultsSuspensionTotalWeightFront.Text = "";
                        if (RESULTS.Axles[1].SuspensionLeftWeight > 0 || RESULTS.Axles[1].SuspensionRightWeight > 0) ResultsSuspensionTotalWeightRear.Text = UTILS.DoubleToString(RESULTS.Axles[1].SuspensionLeftWeight + RESULTS.Axles[1].SuspensionRightWeight, 0); else ResultsSuspensionTotalWeightRear.Text = "";
                        if (RESULTS.Axles[0].SuspensionLeftEfficiency > 0) ResultsSuspensionEfficiencyFrontLeft.Text = UTILS.DoubleToString(RESULTS.Axles[0].SuspensionLeftEfficiency, 0); else ResultsSuspensionEfficiencyFrontLeft.Text = "";
                        if (RESULTS.Axles[0].SuspensionRightEfficiency > 0) ResultsSuspensionEfficiencyFrontRight.Text = UTILS.DoubleToString(RESULTS.Axles[0].SuspensionRightEfficiency, 0); else ResultsSuspensionEfficiencyFrontRight.Text = "";
                        if (RESULTS.Axles[1].SuspensionLeftEfficiency > 0) ResultsSuspensionEfficiencyRearLeft.Text = UTILS.DoubleToString(RESULTS.Axles[1].SuspensionLeftEfficiency, 0); else ResultsSuspensionEfficiencyRearLeft.Text = "";
                        if (RESULTS.Axles[1].SuspensionRightEfficiency > 0) ResultsSuspensionEfficiencyRearRight.Text = UTILS.DoubleToString(RESULTS.Axles[1].SuspensionRightEfficiency, 0); else ResultsSuspensionEfficiencyRearRight.Text = "";
                        // The difference is the absolute gap between left and right efficiency.
                        // Example: 62 and 55 give "7", and 55 and 62 also give "7".
                        if (RESULTS.Axles[0].SuspensionLeftEfficiency > 0 || RESULTS.Axles[0].SuspensionRightEfficiency > 0) ResultsSuspensionEfficiencyFrontDifference.Text = UTILS.DoubleToString(Math.Abs(RESULTS.Axles[0].SuspensionLeftEfficiency - RESULTS.Axles[0].SuspensionRightEfficiency), 0); else ResultsSuspensionEfficiencyFrontDifference.Text = "";
                        if (RESULTS.Axles[1].SuspensionLeftEfficiency > 0 || RESULTS.Axles[1].SuspensionRightEfficiency > 0) ResultsSuspensionEfficiencyRearDifference.Text = UTILS.DoubleToString(Math.Abs(RESULTS.Axles[1].SuspensionLeftEfficiency - RESULTS.Axles[1].SuspensionRightEfficiency), 0); else ResultsSuspensionEfficiencyRearDifference.Text = "";
                        break;

                    // Shows for each axle the extreme deviation with the larger magnitude, keeping
                    // its sign, to one decimal. An empty point list gives an empty label.
                    case Screens.Sideslip_Results:
                        Sideslip_Results_Layout.Visibility = ViewStates.Visible;
                        Sideslip_Results_Buttons_Layout.Visibility = ViewStates.Visible;

                        // Example: points {-3.2, 1.5} give Max 1.5 and |Min| 3.2; since 1.5 is not
                        // greater, "-3.2" is shown. When both have the same magnitude, the Min
                        // value is shown.
                        if (RESULTS.Axles[0].DeviationPoints.Count > 0) SideslipFrontMaxValue.Text = (RESULTS.Axles[0].DeviationPoints.Max() > Math.Abs(RESULTS.Axles[0].DeviationPoints.Min())) ? UTILS.DoubleToString(RESULTS.Axles[0].DeviationPoints.Max(), 1) : UTILS.DoubleToString(RESULTS.Axles[0].DeviationPoints.Min(), 1); else SideslipFrontMaxValue.Text = "";
                        if (RESULTS.Axles[1].DeviationPoints.Count > 0) SideslipRearMaxValue.Text = (RESULTS.Axles[1].DeviationPoints.Max() > Math.Abs(RESULTS.Axles[1].DeviationPoints.Min())) ? UTILS.DoubleToString(RESULTS.Axles[1].DeviationPoints.Max(), 1) : UTILS.DoubleToString(RESULTS.Axles[1].DeviationPoints.Min(), 1); else SideslipRearMaxValue.Text = "";


                        break;

                    // The selection screen reuses the sideslip results button bar rather than
                    // having its own.
                    case Screens.Results_Selection:
                        Results_Selecetion_Layout.Visibility = ViewStates.Visible;
                        Sideslip_Results_Buttons_Layout.Visibility = ViewStates.Visible;
                        break;
                }



                // Both fields are updated only after the switch finishes. If an exception is
                // thrown, they keep their old values even though some layouts were already
                // changed.
                PreviousScreen = CurrentScreen;
                CurrentScreen = screen;
            }
            catch (Exception error)
            {
                // All failures are logged and swallowed, so a bad screen switch leaves the UI
                // partly hidden rather than crashing the activity.
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// Picks a screen from the drawer item's text by comparing it with LANGUAGE entries 108 to
        /// 114, so the menu titles must come from the same entries in the current language. An item
        /// matching none of them changes no screen but is still checked, and the drawer still
        /// closes.
        /// </summary>
        private void NavigationView_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            try
            {
                var cadena = e.MenuItem.ToString();
                if (cadena.Equals(LANGUAGE.Get_Entrie(108))) { ScreenControl(Screens.General_Settings); } //"Ajustes generales"
                else if (cadena.Equals(LANGUAGE.Get_Entrie(109))) { ScreenControl(Screens.Braketest_Settings); }  //"Ajustes frenos"
                else if (cadena.Equals(LANGUAGE.Get_Entrie(110))) { ScreenControl(Screens.Suspension_Settings); }  //"Ajustes suspensión"
                else if (cadena.Equals(LANGUAGE.Get_Entrie(111))) { ScreenControl(Screens.Sideslip_Settings); }    //"Ajustes alineadoras"
                else if (cadena.Equals(LANGUAGE.Get_Entrie(112))) { ScreenControl(Screens.Braketest_Calibration); BRAKETESTER.BRAKETESTER_STATUS = Braketester_Status.Calibrating; }    //"Calibración frenos"
                else if (cadena.Equals(LANGUAGE.Get_Entrie(113))) { ScreenControl(Screens.Suspension_Calibration); SUSPENSION.SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Calibrating; }
                else if (cadena.Equals(LANGUAGE.Get_Entrie(114))) { ScreenControl(Screens.Sideslip_Calibration); SIDESLIP.SIDESLIP_STATUS = Sideslip_Test_Status.Calibrating; }

                // The tapped item is marked checked whether or not it matched an entry.
                e.MenuItem.SetChecked(true);

                // Closing the drawers leads to DrawerLayout_DrawerClosed, which hides the drawer
                // layout.
                Drawer_Layout.CloseDrawers();
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// After each close the whole drawer layout is made invisible, so whatever opens the menu
        /// has to make it visible again.
        /// </summary>
        private void DrawerLayout_DrawerClosed(object sender, DrawerLayout.DrawerClosedEventArgs e)
        {
            Drawer_Layout.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Left brake full-scale calibration: the text box must hold a plain integer.
        /// Int32.TryParse rejects empty text or "12.5", and then only the vibration happens and
        /// nothing is sent.
        /// </summary>
        private void BtnCalibrationLeftFull_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico

                int value;
                // The same reference-force text box feeds both the left and right full-scale
                // calibration.
                if (Int32.TryParse(txtCalibrationReferenceForce.Text, out value))
                {
                    BRAKETESTER.Calibration_Left_Force_Full(value);
                }
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// Zero calibration takes no input and is sent on every press.
        /// </summary>
        private void BtnCalibrationLeftZero_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                BRAKETESTER.Calibration_Left_Force_Zero();                
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// Right-side version of the full-scale calibration, reading the same shared reference
        /// force.
        /// </summary>
        private void BtnCalibrationRightFull_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                int value;
                if (Int32.TryParse(txtCalibrationReferenceForce.Text, out value))
                {
                    BRAKETESTER.Calibration_Right_Force_Full(value);
                }
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// Right-side zero calibration; like the left one, it needs no input.
        /// </summary>
        private void BtnCalibrationRightZero_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                BRAKETESTER.Calibration_Right_Force_Zero();
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

       
        /// <summary>
        /// Marks the Off button with the rounded border and clears the On button, so only one of
        /// the pair looks selected.
        /// </summary>
        private void BtnCalibrationLeftMotorOff_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                btnCalibrationLeftMotorOff.SetBackgroundResource(Resource.Drawable.Border_3_ROUNDED);
                btnCalibrationLeftMotorOn.SetBackgroundColor(Android.Graphics.Color.Transparent);

                // Left brake motor relays use the first of the six relay positions with Down, and
                // every other position is Off. The trailing false is passed the same way by every
                // relay call here.
                PAD.Relays_Control(PAD_Library.PAD.RelayAction.Down, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, false);
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// Mirrors the Off handler: highlights On and sends Up in the first relay position.
        /// </summary>
        private void BtnCalibrationLeftMotorOn_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                btnCalibrationLeftMotorOff.SetBackgroundColor(Android.Graphics.Color.Transparent);
                btnCalibrationLeftMotorOn.SetBackgroundResource(Resource.Drawable.Border_3_ROUNDED);

                PAD.Relays_Control(PAD_Library.PAD.RelayAction.Up, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, false);
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// The right brake motor uses the second relay position; Off sends Down there.
        /// </summary>
        private void BtnCalibrationRightMotorOff_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico                
                btnCalibrationRightMotorOff.SetBackgroundResource(Resource.Drawable.Border_3_ROUNDED);
                btnCalibrationRightMotorOn.SetBackgroundColor(Android.Graphics.Color.Transparent);

                PAD.Relays_Control(PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Down, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, false);
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// Right brake On sends Up in the second relay position and clears the Off highlight.
        /// </summary>
        private void BtnCalibrationRightMotorOn_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                btnCalibrationRightMotorOff.SetBackgroundColor(Android.Graphics.Color.Transparent);
                btnCalibrationRightMotorOn.SetBackgroundResource(Resource.Drawable.Border_3_ROUNDED);

                PAD.Relays_Control(PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Up, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, false);
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// Suspension zero calibration for the left side; it takes no input.
        /// </summary>
        private void BtnSuspensionCalibrationLeftZero_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                SUSPENSION.Calibration_Left_Weight_Zero();
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// Suspension full-scale calibration reads txtSuspensionCalibrationReferenceWeight, not the
        /// brake force box. If the text is not an integer, nothing is sent.
        /// </summary>
        private void BtnSuspensionCalibrationLeftFull_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                int value;
                if (Int32.TryParse(txtSuspensionCalibrationReferenceWeight.Text, out value))
                {
                    SUSPENSION.Calibration_Left_Weight_Full(value);
                }
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// Suspension zero calibration for the right side.
        /// </summary>
        private void BtnSuspensionCalibrationRightZero_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                SUSPENSION.Calibration_Right_Weight_Zero();
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// Right-side suspension full-scale calibration, using the same reference-weight box as the
        /// left.
        /// </summary>
        private void BtnSuspensionCalibrationRightFull_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                int value;
                if (Int32.TryParse(txtSuspensionCalibrationReferenceWeight.Text, out value))
                {
                    SUSPENSION.Calibration_Right_Weight_Full(value);
                }
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// The left suspension motor uses the fifth relay position; On sends Up there.
        /// </summary>
        private void BtnSuspensionCalibrationLeftMotorOn_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                btnSuspensionCalibrationLeftMotorOff.SetBackgroundColor(Android.Graphics.Color.Transparent);
                btnSuspensionCalibrationLeftMotorOn.SetBackgroundResource(Resource.Drawable.Border_3_ROUNDED);

                PAD.Relays_Control(PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Up, PAD_Library.PAD.RelayAction.Off, false);
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// Left suspension Off sends Down in the fifth relay position and moves the highlight to
        /// Off.
        /// </summary>
        private void BtnSuspensionCalibrationLeftMotorOff_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                btnSuspensionCalibrationLeftMotorOff.SetBackgroundResource(Resource.Drawable.Border_3_ROUNDED);
                btnSuspensionCalibrationLeftMotorOn.SetBackgroundColor(Android.Graphics.Color.Transparent);

                PAD.Relays_Control(PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Down, PAD_Library.PAD.RelayAction.Off, false);
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// The right suspension motor uses the sixth relay position; On sends Up there.
        /// </summary>
        private void BtnSuspensionCalibrationRightMotorOn_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                btnSuspensionCalibrationRightMotorOff.SetBackgroundColor(Android.Graphics.Color.Transparent);
                btnSuspensionCalibrationRightMotorOn.SetBackgroundResource(Resource.Drawable.Border_3_ROUNDED);

                PAD.Relays_Control(PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Up, false);
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// Right suspension Off sends Down in the sixth relay position.
        /// </summary>
        private void BtnSuspensionCalibrationRightMotorOff_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                btnSuspensionCalibrationRightMotorOff.SetBackgroundResource(Resource.Drawable.Border_3_ROUNDED);
                btnSuspensionCalibrationRightMotorOn.SetBackgroundColor(Android.Graphics.Color.Transparent);

                PAD.Relays_Control(PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Off, PAD_Library.PAD.RelayAction.Down, false);
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// One zero calibration covers sideslip, with no left/right split. This handler has no try
        /// block, so an exception from Vibrate or Calibration_Zero is not logged through DEBUG.
        /// </summary>
        private void BtnSideslipCalibrationVoltsZero_Click(object sender, EventArgs e)
        {
            Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
            SIDESLIP.Calibration_Zero();            
        }

        /// <summary>
        /// The right sideslip full-scale calibration takes its integer reference displacement from
        /// SideslipReferenceDisplacement.
        /// </summary>
        private void BtnSideslipCalibrationRightVoltsFull_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
                int value;
                if (Int32.TryParse(SideslipReferenceDisplacement.Text, out value))
                {
                    SIDESLIP.Calibration_Right_Full(value);
                }
            }
            catch (Exception error)
            {
                DEBUG.Exception(error);
            }
        }

        /// <summary>
        /// The left sideslip full-scale calibration uses the same displacement box, also without a
        /// try block, so exceptions are not passed to DEBUG.Exception.
        /// </summary>
        private void BtnSideslipCalibrationLeftVoltsFull_Click(object sender, EventArgs e)
        {
            Xamarin.Essentials.Vibration.Vibrate(100); // Feedback háptico
            int value;
            if (Int32.TryParse(SideslipReferenceDisplacement.Text, out value))
            {
                SIDESLIP.Calibration_Left_Full(value);
            }
        }
    }
}
