/*
 * Updates the tester screens in response to suspension and sideslip test events, runs the
 * saved-results database screen, writes the main layout to a PDF, imports language files and
 * builds the confirmation dialog. Suspension status changes switch screens, show or hide the axle
 * buttons and, at test end, copy values into RESULTS.Axles[CurrentAxle]; the graph method later
 * plots axles 0 and 1 from there. Sideslip events are passed through RunOnUiThread to matching
 * _Actions methods, which branch on CurrentScreen. The grid selection handler sets
 * DATABASE_MANAGER.Selected_Entry, and the delete and load buttons act on it. Deletion is
 * confirmed through DisplayCustomDialog, which picks its Yes action from CurrentScreen and
 * DialogAction when the dialog is built. Every method catches its exceptions and hands them to
 * DEBUG.Exception instead of letting them propagate.
 */
using System;
using System.Timers;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using Android.Graphics.Pdf;
using AndroidX.AppCompat.App;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Xamarin.Android;
using Infragistics.Controls.Grids;
using Brarano.Classes;
using Dortetia.DexterLib.Listeners.Single;
using Xamarin.Essentials;

namespace Brarano
{
    public partial class MainActivity : AppCompatActivity, IPermissionListener
    {
        enum Colors
        {
            None,
            Green,
            Yellow,
            Red,
        }

        enum ValueRange
        {
            IN_RANGE,
            UNDER,
            OVER,
            UNKNOWN
        }

        enum Scales
        {
            _3,
            _40,
            Ovality,
        }

        enum Working_Modes
        {
            Manual,
            Automatic,
        }

        /// <summary>
        /// The current value decides which branch the event handlers below take, and which action
        /// DisplayCustomDialog attaches to its positive button.
        /// </summary>
        enum Screens
        {
            Main,
            BrakeTest,
            Suspension_Weight,
            Suspension_Test,
            Sideslip_Test,
            General_Settings,
            Braketest_Settings,
            Suspension_Settings,
            Sideslip_Settings,
            Braketest_Calibration,
            Suspension_Calibration,
            Sideslip_Calibration,
            Braketest_Results,
            Suspension_Results,
            Sideslip_Results,
            Results_Selection,
            Database,
            Password,
        }
        /// <summary>
        /// Passed to TitleMessage to choose the heading shown while a test runs or its results are
        /// displayed.
        /// </summary>
        enum Titles
        {
            None,
            Waiting_Vehicle,
            Configuration,
            Calibration,
            Select_Test_To_Do,
            Measuring_Rolling_Resistance,
            Increase_Brake,
            Decrease_Brake,
            Hold_Brake,
            Progresive_Brake,
            Measuring_Ovality,
            Test_Finished,
            Invalid_Brake,
            Brake_Done,
            Starting_Motors,
            Importing_Settings,
            Exporting_Settings,
            Results,
            Database,
            Measuring_Suspension_Left,
            Measuring_Suspension_Right,
        }
        /// <summary>
        /// Set before DisplayCustomDialog is called from a settings or calibration screen, so that
        /// its positive button runs the matching settings action.
        /// </summary>
        enum DialogActions
        {
            None,
            SaveSettings,
            CancelSettings,
            ExportSettings,
            ImportSettings
        }
        private Classes.Brake BRAKE = new Classes.Brake();

        private double suspensionPointX = 100;
        private Stopwatch StopwatchBrakeProcess = new Stopwatch();
        private Stopwatch StopwatchOvality = new Stopwatch();
        private Timer TimerDisplayResults = new Timer();
        string serial = "";
        public static string fileName = "Order.pdf";

        #region Suspension

        /// <summary>
        /// The branch is chosen from SUSPENSION.SUSPENSIONTESTER_STATUS, so it follows the tester
        /// object's own status field at the moment the handler runs. Views are changed directly
        /// here, so it must be called on the UI thread.
        /// </summary>
        void Suspensiontester_SuspensiontesterStatusChanged_Actions(Suspensiontester.Suspensiontester_Status status)
        {
            try
            {
                switch (SUSPENSION.SUSPENSIONTESTER_STATUS)
                {
                    // Waiting for a vehicle and an emergency stop are handled the same way: leave
                    // any suspension screen and blank the weight and efficiency labels, so values
                    // from the last vehicle are not shown.
                    case Suspensiontester.Suspensiontester_Status.Waiting_vehicle:
                    case Suspensiontester.Suspensiontester_Status.Emergency_Stop_Active:
                        {
                            // Only the weight and test screens are left. Results, settings and
                            // database screens stay where they are.
                            if (CurrentScreen == Screens.Suspension_Weight || CurrentScreen == Screens.Suspension_Test) { ScreenControl(Screens.Main); }

                            Button_Suspension_Rear.Visibility = ViewStates.Invisible;
                            Button_Suspension_Front.Visibility = ViewStates.Invisible;
                            SuspensionWeightLeft.Text = "";
                            SuspensionWeightRight.Text = "";
                            SuspensionTotalWeight.Text = "";

                            SuspensionEfficiencyLeft.Text = "";
                            SuspensionEfficiencyRight.Text = "";
                            SuspensionEfficiencyDifference.Text = "";
                            break;
                        }
                    // The screen switches only from Main, so a vehicle arriving while another
                    // screen is open does not pull the user away. The axle buttons are shown in
                    // every case.
                    case Suspensiontester.Suspensiontester_Status.Vehicle_On_Waiting_Start:
                        {
                            if (CurrentScreen == Screens.Main)
                            {
                                ScreenControl(Screens.Suspension_Weight);
                                TitleMessage(Titles.Select_Test_To_Do);
                                CurrentAxle = 2; // Select All by default
                            }

                            // The front and rear buttons let the user pick an axle before the test
                            // starts. They stay visible until Test_Start or a waiting or emergency
                            // status hides them again.
                            Button_Suspension_Rear.Visibility = ViewStates.Visible;
                            Button_Suspension_Front.Visibility = ViewStates.Visible;

                            break;
                        }
                    // Hiding the axle buttons here leaves them hidden for the whole run. Measuring
                    // and Test_End never show them again.
                    case Suspensiontester.Suspensiontester_Status.Test_Start:
                        {
                            Button_Suspension_Rear.Visibility = ViewStates.Invisible;
                            Button_Suspension_Front.Visibility = ViewStates.Invisible;

                            break;
                        }
                    case Suspensiontester.Suspensiontester_Status.Measuring:
                        {
                            // Only Left and Right change the title. Any other side value leaves
                            // the current title as it is.
                            switch (SUSPENSION.Test_Side)
                            {
                                case Suspensiontester.Test_Sides.Left:
                                    {
                                        TitleMessage(Titles.Measuring_Suspension_Left);
                                        break;
                                    }
                                case Suspensiontester.Test_Sides.Right:
                                    {
                                        TitleMessage(Titles.Measuring_Suspension_Right);
                                        break;
                                    }
                            }

                            break;
                        }
                    // Results go into the axle slot chosen before the test. A slot of 2 is stored
                    // like any other, but the results graph below draws only slots 0 and 1.
                    case Suspensiontester.Suspensiontester_Status.Test_End:
                        {
                            TitleMessage(Titles.Results);

                            RESULTS.Axles[CurrentAxle].SuspensionLeftWeight = SUSPENSION.SUSPENSION_VALUES.Left_Weight;
                            RESULTS.Axles[CurrentAxle].SuspensionRightWeight = SUSPENSION.SUSPENSION_VALUES.Right_Weight;
                            RESULTS.Axles[CurrentAxle].SuspensionLeftEfficiency = SUSPENSION.SUSPENSION_VALUES.Left_Efficiency;
                            RESULTS.Axles[CurrentAxle].SuspensionRightEfficiency = SUSPENSION.SUSPENSION_VALUES.Right_Efficiency;

                            // Each curve is cleared before it is copied, so a repeated test on the
                            // same axle replaces the stored samples instead of adding to them.
                            RESULTS.Axles[CurrentAxle].SuspensionLeftWeightPoints.Clear();
                            foreach (double value in SUSPENSION.SUSPENSION_VALUES.Left_Test_Weight) { RESULTS.Axles[CurrentAxle].SuspensionLeftWeightPoints.Add(value); }
                            RESULTS.Axles[CurrentAxle].SuspensionRightWeightPoints.Clear();
                            foreach (double value in SUSPENSION.SUSPENSION_VALUES.Right_Test_Weight) { RESULTS.Axles[CurrentAxle].SuspensionRightWeightPoints.Add(value); }

                            SuspensionEfficiencyLeft.Text = UTILS.DoubleToString(RESULTS.Axles[CurrentAxle].SuspensionLeftEfficiency, 0);
                            SuspensionEfficiencyRight.Text = UTILS.DoubleToString(RESULTS.Axles[CurrentAxle].SuspensionRightEfficiency, 0);
                            // The difference is the absolute gap between the two sides. For
                            // example, a left efficiency of 72 and a right of 65 both give 7,
                            // whichever side is larger.
                            SuspensionEfficiencyDifference.Text = UTILS.DoubleToString(Math.Abs(RESULTS.Axles[CurrentAxle].SuspensionLeftEfficiency - RESULTS.Axles[CurrentAxle].SuspensionRightEfficiency), 0);
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                DEBUG.Exception(e);
            }
        }

        /// <summary>
        /// Draws the stored weight curves of axle 0 (front) and axle 1 (rear), left and right, on
        /// one plot. X is the sample index and Y is the weight.
        /// </summary>
        void Display_All_Suspension_Axle_Results_Graphic()
        {
            try
            {
                // All four series are emptied first, so the method can be called again without
                // drawing the curves twice.
                Left_Front_Suspension_LineSerie.Points.Clear();
                Right_Front_Suspension_LineSerie.Points.Clear();
                Left_Rear_Suspension_LineSerie.Points.Clear();
                Right_Rear_Suspension_LineSerie.Points.Clear();

                // The index restarts at 0 for each curve, so all four curves begin at the left
                // edge of the plot.
                double index = 0;
                double max_X = 0;
                double max_Y = 0;

                // Find Max Y value
                if (RESULTS.Axles[0].SuspensionLeftWeightPoints.Count > 0) { max_Y = RESULTS.Axles[0].SuspensionLeftWeightPoints.Max(); }
                // The Y maximum is the largest sample across the four curves. Empty lists are
                // skipped, because Max() throws on an empty sequence.
                if (RESULTS.Axles[1].SuspensionLeftWeightPoints.Count > 0) { if (RESULTS.Axles[1].SuspensionLeftWeightPoints.Max() > max_Y) { max_Y = RESULTS.Axles[1].SuspensionLeftWeightPoints.Max(); } }
                if (RESULTS.Axles[0].SuspensionRightWeightPoints.Count > 0) { if (RESULTS.Axles[0].SuspensionRightWeightPoints.Max() > max_Y) { max_Y = RESULTS.Axles[0].SuspensionRightWeightPoints.Max(); } }
                if (RESULTS.Axles[1].SuspensionRightWeightPoints.Count > 0) { if (RESULTS.Axles[1].SuspensionRightWeightPoints.Max() > max_Y) { max_Y = RESULTS.Axles[1].SuspensionRightWeightPoints.Max(); } }

                // Draw Left Front Weight
                foreach (double value in RESULTS.Axles[0].SuspensionLeftWeightPoints)
                {
                    Left_Front_Suspension_LineSerie.Points.Add(new DataPoint(index, value));
                    index++;
                }

                // The X limit becomes the length of the longest curve. For example, lengths 120,
                // 150, 0 and 130 give 150.
                if (max_X < index) { max_X = index; }
                index = 0;
                foreach (double value in RESULTS.Axles[0].SuspensionRightWeightPoints)
                {
                    Right_Front_Suspension_LineSerie.Points.Add(new DataPoint(index, value));
                    index++;
                }

                if (max_X < index) { max_X = index; }
                index = 0;
                foreach (double value in RESULTS.Axles[1].SuspensionLeftWeightPoints)
                {
                    Left_Rear_Suspension_LineSerie.Points.Add(new DataPoint(index, value));
                    index++;
                }

                if (max_X < index) { max_X = index; }
                index = 0;
                foreach (double value in RESULTS.Axles[1].SuspensionRightWeightPoints)
                {
                    Right_Rear_Suspension_LineSerie.Points.Add(new DataPoint(index, value));
                    index++;
                }

                if (max_X < index) { max_X = index; }

                // Adds 10 % headroom above the highest sample. For example, a peak of 500 sets the
                // Y maximum to 550. If every list is empty, both maxima stay 0.
                max_Y = max_Y + (max_Y * 0.1);
                Suspension_Results_Graphic.Model.Axes[0].Maximum = max_X;
                Suspension_Results_Graphic.Model.Axes[1].Maximum = max_Y;

                // Passing true makes OxyPlot refresh the series data as well as repaint, so the
                // new points and axis limits are applied.
                Suspension_Results_Graphic.InvalidatePlot(true);
            }
            catch (Exception e)
            {
                DEBUG.Exception(e);
            }
        }
        #endregion

        #region Sideslip
        /// <summary>
        /// Handles displacement events from the sideslip test. The view updates are posted through
        /// RunOnUiThread, so this try only covers the posting itself. Errors raised inside the
        /// posted code are caught by the _Actions method.
        /// </summary>
        void Sideslip_Test_SideslipDisplacementReceived(double displacement)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    Sideslip_Test_SideslipDisplacementReceived_Actions(displacement);
                });

            }
            catch (Exception e)
            {
                DEBUG.Exception(e);
            }
        }

        /// <summary>
        /// The same displacement feeds either the live test plot or the calibration readout,
        /// depending on the open screen. On any other screen it is ignored.
        /// </summary>
        void Sideslip_Test_SideslipDisplacementReceived_Actions(double displacement)
        {
            try
            {
                switch (CurrentScreen)
                {
                    case Screens.Sideslip_Test:
                        {
                            // Displacement goes on X and the current point count on Y, so the
                            // curve grows one row per sample. For example, with 3 points already
                            // plotted, a displacement of 1.5 adds (1.5, 3).
                            Sideslip_Serie.Points.Add(new DataPoint(displacement, Sideslip_Serie.Points.Count));
                            Sideslip_Test_Plot_View.InvalidatePlot(true);
                            SideslipCurrentTestValue.Text = UTILS.DoubleToString(displacement, 1);
                            break;
                        }
                    case Screens.Sideslip_Calibration:
                        {
                            SidelsipCalibrationDisplacement.Text = UTILS.DoubleToString(displacement, 1);
                            // Shows the raw analog input reading of the channel set in
                            // SETTINGS.CURRENT.SIDESLIP_CHANNEL next to the converted
                            // displacement, so the two can be compared during calibration.
                            SideslipCalibrationVolts.Text = UTILS.DoubleToString(PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL], 2);
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                DEBUG.Exception(e);
            }
        }

        /// <summary>
        /// Handles status events from the sideslip test in the same way as the displacement
        /// handler: the work runs on the UI thread, and its errors are handled inside the _Actions
        /// method.
        /// </summary>
        void Sideslip_Test_SideslipTestStatusChanged(Sideslip_Test.Sideslip_Test_Status status)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    Sideslip_Test_SideslipTestStatusChanged_Actions(status);
                });
            }
            catch (Exception e)
            {
                DEBUG.Exception(e);
            }
        }

        void Sideslip_Test_SideslipTestStatusChanged_Actions(Sideslip_Test.Sideslip_Test_Status status)
        {
            try
            {
                switch (CurrentScreen)
                {
                    case Screens.Main:
                        {
                            // The screen is switched before the test starts. Displacement samples
                            // are plotted only while CurrentScreen is Sideslip_Test, and the
                            // series is cleared before Start_Test, so the first samples land on an
                            // empty plot.
                            if (status == Sideslip_Test.Sideslip_Test_Status.Vehicle_Detected && CurrentScreen == Screens.Main)
                            {
                                ScreenControl(Screens.Sideslip_Test);

                                Sideslip_Serie.Points.Clear();
                                SideslipCurrentTestValue.Text = "";

                                SIDESLIP.Start_Test();
                            }

                            break;
                        }
                    case Screens.Sideslip_Test:
                        {
                            // The front and rear buttons appear only after the test has finished.
                            // Other statuses on this screen change nothing.
                            if (status == Sideslip_Test.Sideslip_Test_Status.Test_Finished)
                            {
                                Button_Sideslip_Rear.Visibility = ViewStates.Visible;
                                Button_Sideslip_Front.Visibility = ViewStates.Visible;
                            }

                            break;
                        }
                    // No action is taken on the calibration screen. The readout there comes from
                    // displacement events only.
                    case Screens.Sideslip_Calibration:
                        {

                            break;
                        }
                }
            }
            catch (Exception e)
            {
                DEBUG.Exception(e);
            }
        }

        #endregion

        #region Database

        /// <summary>
        /// Works as a two-step toggle. The first press opens the licence plate form and hides the
        /// grid and buttons. A second press with a plate entered saves the results under that plate
        /// and shows the grid again.
        /// </summary>
        void Button_Save_Database_Click(object sender, EventArgs e)
        {
            try
            {
                if (RegisterLicenseplate_Layout.Visibility == ViewStates.Visible)
                {
                    // If the plate is empty, nothing happens and the form stays open until text is
                    // entered.
                    if (!string.IsNullOrEmpty(txtLicenseplate.Text))
                    {
                        DATABASE_MANAGER.Export_Results(txtLicenseplate.Text);
                        RegisterLicenseplate_Layout.Visibility = ViewStates.Gone;
                        Button_Delete_Database.Visibility = ViewStates.Visible;
                        Button_Load_Database.Visibility = ViewStates.Visible;
                        Database_Grid.Visibility = ViewStates.Visible;
                        // The grid is reloaded so the entry just saved appears in the list.
                        Load_Database();
                    }
                }
                else
                {
                    RegisterLicenseplate_Layout.Visibility = ViewStates.Visible;
                    Button_Delete_Database.Visibility = ViewStates.Gone;
                    Button_Load_Database.Visibility = ViewStates.Gone;
                    Database_Grid.Visibility = ViewStates.Gone;
                    // The plate box is cleared each time the form opens, so an earlier plate is
                    // not saved again by mistake.
                    txtLicenseplate.Text = "";
                }
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }

        /// <summary>
        /// Deletion happens only after confirmation. Because this is called from the Database
        /// screen, DisplayCustomDialog wires the Yes button to Delete_Database_Entry. The message
        /// names the plate of the selected entry.
        /// </summary>
        void Button_Delete_Database_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayCustomDialog(LANGUAGE.Get_Entrie(Language_Manager.Entries.Delete_Vehicle),
                    LANGUAGE.Get_Entrie(Language_Manager.Entries.Are_You_Sure_You_Want_To_Delete_This_Entry) + " " + DATABASE_MANAGER.Selected_Entry.Matricula + "?",
                    LANGUAGE.Get_Entrie(Language_Manager.Entries.Yes),
                    LANGUAGE.Get_Entrie(Language_Manager.Entries.No));
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }

        /// <summary>
        /// Removes the selected entry's file from storage, then reloads the grid so the deleted row
        /// disappears.
        /// </summary>
        void Delete_Database_Entry()
        {
            try
            {
                File.Delete(DATABASE_MANAGER.Selected_Entry.FilePath);
                Load_Database();
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }

        void Button_Load_Database_Click(object sender, EventArgs e)
        {
            try
            {
                // Loading needs a selected row. Without one, the current results and screen are
                // left unchanged.
                if (Database_Grid.SelectedItems.Count > 0)
                {
                    // The results are replaced by the loaded ones, so any unsaved results from
                    // the current vehicle are discarded.
                    RESULTS = DATABASE_MANAGER.Import_Results();
                    ScreenControl(Screens.Results_Selection);
                }
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }

        void Button_Close_Database_Click(object sender, EventArgs e)
        {
            try
            {
                ScreenControl(Screens.Main);
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }

        #region Database Grid

        /// <summary>
        /// Sets up the grid once: a single selectable row, a selection handler and two columns
        /// bound by property path to the entry's Matricula and Fecha. Each call adds the columns
        /// and the handler again, so it should run only once.
        /// </summary>
        void Initialize_Database()
        {
            try
            {
                DATABASE_MANAGER.Initialize();

                // With automatic columns turned off, only the two columns added below are shown,
                // whatever other properties the entries have.
                Database_Grid.AutoGenerateColumns = false;
                Database_Grid.SelectionMode = Infragistics.Controls.Grids.GridSelectionMode.SingleRow;
                Database_Grid.SelectedItemsChanged += Database_Grid_SelectedItemsChanged;
                Database_Grid.TextAlignment = Android.Views.TextAlignment.Center;

                TextColumn textColumn = new TextColumn();
                textColumn.PropertyPath = "Matricula";
                textColumn.HeaderText = LANGUAGE.Get_Entrie(Language_Manager.Entries.License_Plate);
                textColumn.Header.SetFontSize(Android.Util.ComplexUnitType.Dip, 20);
                textColumn.SetFontSize(Android.Util.ComplexUnitType.Dip, 15);
                DateTimeColumn dateTimeColumn = new DateTimeColumn();
                dateTimeColumn.PropertyPath = "Fecha";
                dateTimeColumn.HeaderText = LANGUAGE.Get_Entrie(Language_Manager.Entries.Test_Date);
                dateTimeColumn.Header.SetFontSize(Android.Util.ComplexUnitType.Dip, 20);
                // Dates use the short date-and-time format, so the list shows both the day and the
                // time of each test.
                dateTimeColumn.DateTimeFormat = Infragistics.Controls.Grids.DateTimeFormats.DateTimeShort;
                dateTimeColumn.SetFontSize(Android.Util.ComplexUnitType.Dip, 15);
                Database_Grid.Columns.Add(textColumn);
                Database_Grid.Columns.Add(dateTimeColumn);
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }

        /// <summary>
        /// ItemsSource is set to null before the new list is assigned, so the grid drops its
        /// current rows and binds fresh to the latest list of saved entries.
        /// </summary>
        void Load_Database()
        {
            try
            {
                Database_Grid.ItemsSource = null;
                Database_Grid.ItemsSource = DATABASE_MANAGER.Load_Database();
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }

        /// <summary>
        /// Keeps DATABASE_MANAGER.Selected_Entry in step with the grid. Delete and load appear only
        /// while a row is selected.
        /// </summary>
        void Database_Grid_SelectedItemsChanged(object sender, GridSelectedItemsChangedEventArgs args)
        {
            try
            {
                if (Database_Grid.SelectedItems.Count > 0)
                {
                    // In single-row mode the list holds at most one item. Taking the last item
                    // also handles the case where the list briefly holds more than one.
                    DATABASE_MANAGER.Selected_Entry = (Database_Entry)Database_Grid.SelectedItems[Database_Grid.SelectedItems.Count - 1];

                    Button_Delete_Database.Visibility = ViewStates.Visible;
                    Button_Load_Database.Visibility = ViewStates.Visible;
                }
                else
                {
                    // With no selection the buttons become Invisible rather than Gone, so they
                    // keep their place in the layout.
                    Button_Delete_Database.Visibility = ViewStates.Invisible;
                    Button_Load_Database.Visibility = ViewStates.Invisible;
                }
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }

        #endregion

        #endregion

        #region Settings
        /// <summary>
        /// Renders the main linear layout onto a single PDF page and saves it in the public
        /// Downloads folder.
        /// </summary>
        void Create_PDF()
        {
            try
            {
                PdfDocument document = new PdfDocument();
                // The page is 595 by 842 points and is numbered 1.
                PdfDocument.PageInfo pageInfo = new PdfDocument.PageInfo.Builder(595, 842, 1).Create();
                PdfDocument.Page page = document.StartPage(pageInfo);

                LinearLayout linearLayout = FindViewById<LinearLayout>(Resource.Id.MainLinearLayout);
                // The layout draws at its own on-screen size, so anything beyond the page area is
                // cut off.
                linearLayout.Draw(page.Canvas);

                document.FinishPage(page);
                var path = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath;

                // If the Downloads folder does not exist, no file is written, but the document is
                // still closed and the toast is still shown.
                if (System.IO.Directory.Exists(path))
                {
                    // FileMode.Create overwrites any earlier file with the same name.
                    FileStream fileStream = new FileStream(System.IO.Path.Combine(path, "Sample2.pdf"), FileMode.Create);

                    document.WriteTo(fileStream);
                    fileStream.Close();
                }
                //finish 

                document.Close();

                Toast.MakeText(this, "PDF Generated", ToastLength.Short).Show();
            }
            catch (Exception e) { DEBUG.Exception(e); }
        }
        #region Language
        /// <summary>
        /// Lets the user pick a text file and adds it as a new language. Each line of the file
        /// becomes one entry, in file order, and the language is named after the file.
        /// </summary>
        private async void PickLanguageFile()
        {
            try
            {
                var result = await FilePicker.PickAsync();

                // The file is accepted if its name contains ".txt" anywhere. A cancelled picker
                // returns null and leads to the invalid-file toast.
                if (result != null && result.FileName.Contains(".txt"))
                {
                    StreamReader reader = new StreamReader(result.OpenReadAsync().Result);
                    string? line;
                    List<string> language = new List<string>();

                    while ((line = reader.ReadLine()) != null)
                    {
                        language.Add(line);
                    }

                    // Every ".txt" is removed from the name. For example, "Deutsch.txt" becomes
                    // "Deutsch".
                    string LanguageName = result.FileName.Replace(".txt", "");
                    LANGUAGE.Add_Language(LanguageName, language);

                    // The spinner gets a new adapter built from the full list, so the new language
                    // appears in it.
                    ArrayAdapter<string> Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, LANGUAGE.Get_Languages());
                    Adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                    spinnerLanguage.Adapter = Adapter;
                    // Restores the saved language index, so adding a language does not change
                    // which language is selected.
                    spinnerLanguage.SetSelection(SETTINGS.CURRENT.LANGAUGE);
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, LANGUAGE.Get_Entrie(Language_Manager.Entries.Invalid_File), ToastLength.Short).Show();
                    });
                }
            }
            catch (Exception e)
            {
                DEBUG.Exception(e);
            }
        }
        #endregion



        #endregion

        /// <summary>
        /// Builds and shows a Yes/No dialog. The Yes action is chosen from CurrentScreen, and on
        /// settings or calibration screens also from DialogAction. On screens not listed, the
        /// dialog has only a working No button.
        /// </summary>
        protected async void DisplayCustomDialog(string dialogTitle, string dialogMessage, string dialogPositiveBtnLabel, string dialogNegativeBtnLabel)
        {
            try
            {
                TaskCompletionSource<string> taskCompletion = new TaskCompletionSource<string>();

                var alert = new Android.App.AlertDialog.Builder(this);

                alert.SetTitle(dialogTitle);
                alert.SetMessage(dialogMessage);

                // The action is fixed when the dialog is built. Changing the screen or
                // DialogAction later does not change what an open dialog's Yes button does.
                switch (CurrentScreen)
                {
                    case Screens.Main: { alert.SetPositiveButton(dialogPositiveBtnLabel, (senderAlert, args) => { New_Vehicle_Dialog_Confirmation(); }); break; }
                    case Screens.Database: { alert.SetPositiveButton(dialogPositiveBtnLabel, (senderAlert, args) => { Delete_Database_Entry(); }); break; }
                    case Screens.General_Settings:
                    case Screens.Braketest_Settings:
                    case Screens.Suspension_Settings:
                    case Screens.Sideslip_Settings:
                    case Screens.Braketest_Calibration:
                    case Screens.Suspension_Calibration:
                    case Screens.Sideslip_Calibration:
                        {
                            switch (DialogAction)
                            {
                                case DialogActions.SaveSettings: { alert.SetPositiveButton(dialogPositiveBtnLabel, (senderAlert, args) => { Save_Settings_Actions(); }); break; }
                                case DialogActions.CancelSettings: { alert.SetPositiveButton(dialogPositiveBtnLabel, (senderAlert, args) => { Cancel_Settings_Actions(); }); break; }
                                case DialogActions.ExportSettings: { alert.SetPositiveButton(dialogPositiveBtnLabel, (senderAlert, args) => { Export_Settings_Actions(); }); break; }
                                case DialogActions.ImportSettings: { alert.SetPositiveButton(dialogPositiveBtnLabel, (senderAlert, args) => { Import_Settings_Actions(); }); break; }
                            }

                            break;
                        }
                }


                // The No button disposes the builder. The dialog closes, and none of the routed
                // actions run.
                alert.SetNegativeButton(dialogNegativeBtnLabel, (senderAlert, args) =>
                {
                    alert.Dispose();
                });

                alert.Create().Show();
            }
            catch (Exception e) { DEBUG.Exception(e); }
        }
    }
}
