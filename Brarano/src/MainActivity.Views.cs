/*
 * Looks up every view the activity uses by resource id, stores each one in a field of the partial
 * MainActivity class, subscribes this class's event handlers to the clickable views and sets the
 * starting visibility of a few containers. The lookups are grouped by screen: the main page and
 * its animated GIF, the results selection, database and password panels, the settings pages, the
 * navigation drawer, the brake, suspension and sideslip test screens, their calibration panels,
 * their results panels and the views for a printed report. The method must run after the
 * activity's content view has been set, because FindViewById searches only the current view
 * hierarchy and returns null for an id it does not find there. All the work sits in one try block,
 * so the first exception stops the remaining lookups and subscriptions and goes to DEBUG.Exception
 * instead of propagating. Load_Language and addItemsOnSpinners are called last, after every field
 * above has been assigned.
 */
using System;
using System.IO;

using Android.App;
using Android.Widget;
using Android.Views;

using AndroidX.DrawerLayout.Widget;
using AndroidX.AppCompat.App;

using Google.Android.Material.Navigation;

using Infragistics.Controls.Grids;
using Infragistics.Controls.Gauges;

using OxyPlot.Xamarin.Android;

using Dortetia.DexterLib.Listeners.Single;

using Felipecsl.GifImageViewLibrary;


namespace Brarano
{
    public partial class MainActivity : AppCompatActivity, IPermissionListener
    {
        //DECLARE ALL USER INTERFACE ELEMENTS AND ASSIGN THEM TO IT'S VARIABLE, AND EVENT LISTENERS
        private void Initialize_UI_Elements()
        {
            // Everything below shares this single try. A missing id gives a null field, and the
            // next member access on it, such as a Click subscription or a Visibility assignment,
            // throws NullReferenceException. That jumps straight to the catch and leaves every
            // later field unassigned and every later handler unsubscribed. So a view added to this
            // method whose id is absent from the layout disables the rest of the setup, and only
            // the DEBUG.Exception call shows it.
            try
            {
                //GENERAL UI ELEMENTS FROM THE MAIN PAGE
                myGIFImage = FindViewById<GifImageView>(Resource.Id.myGIFImageView1);
                // The GIF is opened as a raw resource stream, so its bytes arrive as stored in the
                // package rather than decoded into a Drawable. The car_gif id must therefore exist
                // among the drawable resources.
                var myGIFBytes = this.Resources.OpenRawResource(Resource.Drawable.car_gif);
                byte[] bytes;
                // The stream is copied into a MemoryStream because GifImageView.SetBytes takes a
                // byte array. ToArray returns the full written contents whatever the stream
                // position, and the using block disposes the MemoryStream once the array has been
                // taken.
                using (MemoryStream stream = new MemoryStream())
                {
                    myGIFBytes.CopyTo(stream);
                    bytes = stream.ToArray();
                }

                // Hands the complete byte array to the GIF view; this method only supplies the
                // data and makes no call to start or stop playback.
                myGIFImage.SetBytes(bytes);

                // These two containers are held only in locals, so this method touches them
                // nowhere else. Gone removes the testing container from layout entirely so that it
                // takes no space, while the pad calibration container is shown.
                // Pad_Calibration_Layout is a different resource id from PadCalibration_Layout,
                // which is looked up further down into the PadCalibrationLayout field.
                var Testing_Layout = FindViewById<LinearLayout>(Resource.Id.Testing_Layout);
                var Pad_Calibration_Layout = FindViewById<LinearLayout>(Resource.Id.Pad_Calibration_Layout);
                Testing_Layout.Visibility = Android.Views.ViewStates.Gone;
                Pad_Calibration_Layout.Visibility = Android.Views.ViewStates.Visible;

                // Stored in a field rather than a local, so the top bar message view stays
                // reachable after this method returns.
                TopBarMessage = FindViewById<TextView>(Resource.Id.TopBarMessage);

                //BUTTONS INSIDE OF THE RESULT SELECTION BUTTON
                Brake_Results_Button = FindViewById<LinearLayout>(Resource.Id.Brake_Results_Button);
                // The three result choices are LinearLayouts, not Buttons. The Click event exists
                // on any View, so whole rows act as buttons. Names such as Sidelip are used as
                // they stand and must match the layout ids exactly.
                Sidelip_Results_Button = FindViewById<LinearLayout>(Resource.Id.Sidelip_Results_Button);
                Suspension_Results_Button = FindViewById<LinearLayout>(Resource.Id.Suspension_Results_Button);
                Suspension_Results_Button_Text = FindViewById<TextView>(Resource.Id.Suspension_Results_Button_Text);
                // Handlers are added with += only after their views are found. A second call of
                // this method would subscribe every handler again, and one click would then run it
                // twice.
                Brake_Results_Button.Click += Brake_Results_Button_Click;
                Sidelip_Results_Button.Click += Sidelip_Results_Button_Click;
                Suspension_Results_Button.Click += Suspension_Results_Button_Click;

                //UI ELEMENTS FROM THE DATABASE PAGE
                Database_Grid = FindViewById<DataGridView>(Resource.Id.Database_Grid);
                // The Infragistics DataGridView gets no event in this method, while each of the
                // four database buttons gets its own handler below.
                Button_Save_Database = FindViewById<Button>(Resource.Id.Button_Save_Database);
                Button_Delete_Database = FindViewById<Button>(Resource.Id.Button_Delete_Database);
                Button_Load_Database = FindViewById<Button>(Resource.Id.Button_Load_Database);
                Button_Close_Database = FindViewById<Button>(Resource.Id.Button_Close_Database);

                // The license plate container and its text field are only stored here; neither
                // gets a handler in this method.
                RegisterLicenseplate_Layout = FindViewById<LinearLayout>(Resource.Id.RegisterLicenseplate_Layout);
                txtLicenseplate = FindViewById<EditText>(Resource.Id.txtLicenseplate);

                Button_Save_Database.Click += Button_Save_Database_Click;
                Button_Delete_Database.Click += Button_Delete_Database_Click;
                Button_Load_Database.Click += Button_Load_Database_Click;
                Button_Close_Database.Click += Button_Close_Database_Click;

                //GENERAL UI ELEMENTS
                Main_Layout = FindViewById<LinearLayout>(Resource.Id.Main_Layout);
                // The pad connection status is fetched as an ImageView, not a TextView.
                Main_Pad_Connection_Status = FindViewById<ImageView>(Resource.Id.Main_Pad_Connection_Status);

                // The four settings pages are HorizontalScrollViews, so a page can be wider than
                // the screen and scroll sideways. FindViewById<T> returns the view as T, so these
                // fields must be typed to match what the layout declares.
                General_Settings_Layout = FindViewById<HorizontalScrollView>(Resource.Id.General_Settings_Layout);
                Braketest_Settings_Layout = FindViewById<HorizontalScrollView>(Resource.Id.Braketest_Settings_Layout);
                Suspension_Settings_Layout = FindViewById<HorizontalScrollView>(Resource.Id.Suspension_Settings_Layout);
                Sideslip_Settings_Layout = FindViewById<HorizontalScrollView>(Resource.Id.Sideslip_Settings_Layout);

                // PadCalibrationLayout reads the PadCalibration_Layout id, which is distinct from
                // the Pad_Calibration_Layout container made visible near the top of the method.
                PadCalibrationLayout = FindViewById<LinearLayout>(Resource.Id.PadCalibration_Layout);
                SuspensionCalibrationLayout = FindViewById<LinearLayout>(Resource.Id.SuspensionCalibration_Layout);
                SideslipCalibrationLayout = FindViewById<LinearLayout>(Resource.Id.SideslipCalibration_Layout);

                // Most screen containers are LinearLayouts, but the brake results, suspension
                // results and database containers are FrameLayouts, so their children stack on top
                // of one another instead of lining up. Changing a container type in the layout
                // means changing both the generic argument here and the field's declared type.
                Braketest_Layout = FindViewById<LinearLayout>(Resource.Id.Braketest_Layout);
                Suspension_Test_Layout = FindViewById<LinearLayout>(Resource.Id.Suspension_Test_Layout);
                Suspension_Weighing_Layout = FindViewById<LinearLayout>(Resource.Id.Suspension_Weighing_Layout);
                Suspension_Graphic_Layout = FindViewById<LinearLayout>(Resource.Id.Suspension_Graphic_Layout);
                Sideslip_Test_Layout = FindViewById<LinearLayout>(Resource.Id.Sideslip_Test_Layout);
                Braketest_Results_Layout = FindViewById<FrameLayout>(Resource.Id.Braketest_Results_Layout);
                Suspension_Results_Layout = FindViewById<FrameLayout>(Resource.Id.Suspension_Results_Layout);
                Sideslip_Results_Layout = FindViewById<LinearLayout>(Resource.Id.Sideslip_Results_Layout);
                Results_Selecetion_Layout = FindViewById<LinearLayout>(Resource.Id.ResultsSelection_Layout);
                Database_Layout = FindViewById<FrameLayout>(Resource.Id.Database_Layout);
                Password_Layout = FindViewById<LinearLayout>(Resource.Id.Password_Layout);

                // The button bars are separate views from the screen containers, so a screen's
                // content and its buttons can be shown or hidden independently.
                Main_Buttons_Layout = FindViewById<LinearLayout>(Resource.Id.Main_Buttons_Layout);

                Suspension_Buttons_Layout = FindViewById<LinearLayout>(Resource.Id.Suspension_Buttons_Layout);
                Sideslip_Buttons_Layout = FindViewById<LinearLayout>(Resource.Id.Sideslip_Buttons_Layout);
                Brake_Selection_Buttons_Layout = FindViewById<LinearLayout>(Resource.Id.Brake_Selection_Buttons_Layout);
                Braketest_Buttons_Layout = FindViewById<LinearLayout>(Resource.Id.Braketest_Buttons_Layout);

                Settings_Buttons_Layout = FindViewById<LinearLayout>(Resource.Id.Settings_Buttons_Layout);

                Brake_Results_Buttons_Layout = FindViewById<LinearLayout>(Resource.Id.Brake_Results_Buttons_Layout);
                Suspension_Results_Buttons_Layout = FindViewById<LinearLayout>(Resource.Id.Suspension_Results_Buttons_Layout);
                Sideslip_Results_Buttons_Layout = FindViewById<LinearLayout>(Resource.Id.Sideslip_Results_Buttons_Layout);

                Database_Buttons_Layout = FindViewById<LinearLayout>(Resource.Id.Database_Buttons_Layout);
                Password_Buttons_Layout = FindViewById<LinearLayout>(Resource.Id.Password_Buttons_Layout);

                //DIFFERENT BUTTONS OF THE APP
                Button_Main_Results = FindViewById<Button>(Resource.Id.Main_Results_Btn);
                // Each of the eight main action buttons gets its own handler. btnOpen_Menu is
                // wired to OpenMenu_Click, whose name does not follow the field name.
                btnOpen_Menu = FindViewById<Button>(Resource.Id.btnOpen_Menu);
                btnSave_Settings = FindViewById<Button>(Resource.Id.btnSave_Settings);
                btnCancel_Settings = FindViewById<Button>(Resource.Id.btnCancel_Settings);
                Button_Export_Settings = FindViewById<Button>(Resource.Id.Button_Export_Settings);
                Button_Import_Settings = FindViewById<Button>(Resource.Id.Button_Import_Settings);
                Button_Database = FindViewById<Button>(Resource.Id.Button_Database_Open);
                Button_New_Vehicle = FindViewById<Button>(Resource.Id.Button_New_Vehicle);

                Button_Main_Results.Click += Button_Main_Results_Click;
                btnSave_Settings.Click += BtnSave_Settings_Click;
                btnCancel_Settings.Click += BtnCancel_Settings_Click;
                Button_Export_Settings.Click += Button_Export_Settings_Click;
                Button_Import_Settings.Click += Button_Import_Settings_Click;
                btnOpen_Menu.Click += OpenMenu_Click;
                Button_Database.Click += Button_Database_Click;
                Button_New_Vehicle.Click += Button_New_Vehicle_Click;


                // The password can be confirmed in two ways: through Button_Accept_Password, or
                // through the soft keyboard's action key (such as Done) in txtPassword, which
                // raises EditorAction. The two routes go to separate handlers.
                txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
                Button_Accept_Password = FindViewById<Button>(Resource.Id.Button_Accept_Password);
                Button_Cancel_Password = FindViewById<Button>(Resource.Id.Button_Cancel_Password);
                Button_Accept_Password.Click += Button_Accept_Password_Click;
                Button_Cancel_Password.Click += Button_Cancel_Password_Click;
                txtPassword.EditorAction += TxtPassword_EditorAction;

                //SETTINGS LAYOUT
                spinnerLeftMotor = FindViewById<Spinner>(Resource.Id.spinnerLeftMotor);
                // The brake settings are spinners in left and right pairs for motor, reverse,
                // presence, counter and force channel, plus one emergency stop spinner and ten
                // numeric text entries for forces, times and counts. None of them gets a handler
                // in this method.
                spinnerRightMotor = FindViewById<Spinner>(Resource.Id.spinnerRightMotor);
                spinnerReverseLeftMotor = FindViewById<Spinner>(Resource.Id.spinnerReverseLeftMotor);
                spinnerReverseRightMotor = FindViewById<Spinner>(Resource.Id.spinnerReverseRightMotor);
                spinnerLeftPresence = FindViewById<Spinner>(Resource.Id.spinnerLeftPresence);
                spinnerRightPresence = FindViewById<Spinner>(Resource.Id.spinnerRightPresence);
                spinnerLeftCounter = FindViewById<Spinner>(Resource.Id.spinnerLeftCounter);
                spinnerRightCounter = FindViewById<Spinner>(Resource.Id.spinnerRightCounter);
                spinnerLeftForceChannel = FindViewById<Spinner>(Resource.Id.spinnerLeftForceChannel);
                spinnerRightForceChannel = FindViewById<Spinner>(Resource.Id.spinnerRightForceChannel);
                spinnerEmergencyStop = FindViewById<Spinner>(Resource.Id.spinnerEmergencyStop);
                txtMinimumBrakeForce = FindViewById<EditText>(Resource.Id.txtMinimumBrakeForce);
                txtMinimumBrakeTime = FindViewById<EditText>(Resource.Id.txtMinimumBrakeTime);
                txtVehicleDetectionTime = FindViewById<EditText>(Resource.Id.txtVehicleDetectionTime);
                txtMinimumPulses = FindViewById<EditText>(Resource.Id.txtMinimumPulses);
                txtResultsDisplayTime = FindViewById<EditText>(Resource.Id.txtResultsDisplayTime);
                txtRollingResistanceTime = FindViewById<EditText>(Resource.Id.txtRollingResistanceTime);
                txtOvalityPreparationTime = FindViewById<EditText>(Resource.Id.txtOvalityPreparationTime);
                txtOvalityTime = FindViewById<EditText>(Resource.Id.txtOvalityTime);
                txtOvalityMinForce = FindViewById<EditText>(Resource.Id.txtOvalityMinForce);
                txtOvalityMaxForce = FindViewById<EditText>(Resource.Id.txtOvalityMaxForce);

                // The suspension settings follow the same pattern, with left and right motor and
                // weight channel spinners and three text entries.
                spinnerSuspensionLeftMotor = FindViewById<Spinner>(Resource.Id.spinnerSuspensionLeftMotor);
                spinnerSuspensionRightMotor = FindViewById<Spinner>(Resource.Id.spinnerSuspensionRightMotor);
                spinnerLeftWeightChannel = FindViewById<Spinner>(Resource.Id.spinnerLeftWeightChannel);
                spinnerRightWeightChannel = FindViewById<Spinner>(Resource.Id.spinnerRightWeightChannel);
                txtSuspensionMinimumWeight = FindViewById<EditText>(Resource.Id.txtSuspensionMinimumWeight);
                txtSuspensionWeightOscillation = FindViewById<EditText>(Resource.Id.txtSuspensionWeightOscillation);
                txtSuspensionReadTime = FindViewById<EditText>(Resource.Id.txtSuspensionReadTime);

                // The sideslip settings use a single channel spinner rather than a left and right
                // pair.
                spinnerSidelipChannel = FindViewById<Spinner>(Resource.Id.spinnerSidelipChannel);
                txtSideslipMinimumDisplacement = FindViewById<EditText>(Resource.Id.txtSideslipMinimumDisplacement);
                txtSideslipReadTime = FindViewById<EditText>(Resource.Id.txtSideslipReadTime);

                // The pad connection settings are text entries, except BtnPadIp, a TextView that
                // acts as a button through its Click handler.
                txtPadIp = FindViewById<EditText>(Resource.Id.txtPadIp);
                txtPadPort = FindViewById<EditText>(Resource.Id.txtPadPort);
                txtDiscardedDatagrams = FindViewById<EditText>(Resource.Id.txtDiscardedDatagrams);
                txtPadSerial = FindViewById<EditText>(Resource.Id.txtPadSerial);
                BtnPadIp = FindViewById<TextView>(Resource.Id.BtnPadIp);
                txtPadFrequency = FindViewById<EditText>(Resource.Id.txtPadFrequency);
                txtPadAverageSamples = FindViewById<EditText>(Resource.Id.txtPadAverageSamples);

                spinnerLanguage = FindViewById<Spinner>(Resource.Id.spinnerLanguage);
                BtnLoadLanguage = FindViewById<TextView>(Resource.Id.BtnLoadLanguage);
                // Both text-view buttons are subscribed here in this order. A missing BtnPadIp id
                // throws on the first line, before BtnLoadLanguage gets its handler.
                BtnPadIp.Click += BtnPadIp_Click;
                BtnLoadLanguage.Click += BtnLoadLanguage_Click;

                //MENU UI ELEMENTS
                Drawer_Layout = FindViewById<DrawerLayout>(Resource.Id.Drawer_Layout);
                // The drawer's and the navigation view's events are subscribed near the end of the
                // method, after the drawer has been made Invisible.
                navigationView = FindViewById<NavigationView>(Resource.Id.Navigation_View);

                //BRAKE TEST UI ELEMENTS
                Button_Service_Front = FindViewById<Button>(Resource.Id.Button_Service_Front);
                // The brake test screen has front, rear, parking, results, ovality and stop
                // buttons, three Infragistics radial gauges for left, right and difference, and
                // two value readouts. The gauges and readouts get no events here; only the six
                // buttons are subscribed below.
                Button_Service_Rear = FindViewById<Button>(Resource.Id.Button_Service_Rear);
                Button_Parking = FindViewById<Button>(Resource.Id.Button_Parking);
                Button_Brake_Results = FindViewById<Button>(Resource.Id.Button_Brake_Results);
                Button_Ovality = FindViewById<Button>(Resource.Id.Button_Ovality);
                Button_Stop_Brake = FindViewById<Button>(Resource.Id.Button_Stop_Brake);
                Left_Brake_Gauge = FindViewById<RadialGaugeView>(Resource.Id.Left_Brake_Gauge);
                Right_Brake_Gauge = FindViewById<RadialGaugeView>(Resource.Id.Right_Brake_Gauge);
                Difference_Brake_Gauge = FindViewById<RadialGaugeView>(Resource.Id.Difference_Brake_Gauge);
                LeftBrakeValue = FindViewById<TextView>(Resource.Id.LeftBrakeValue);
                RightBrakeValue = FindViewById<TextView>(Resource.Id.RightBrakeValue);

                Button_Service_Front.Click += Button_Service_Front_Click;
                Button_Service_Rear.Click += Button_Service_Rear_Click;
                Button_Parking.Click += Button_Parking_Click;
                Button_Brake_Results.Click += Button_Brake_Results_Click;
                Button_Ovality.Click += Button_Ovality_Click;
                Button_Stop_Brake.Click += Button_Stop_Brake_Click;

                //SUSPENSION TEST UI ELEMENTS
                Button_Suspension_Front = FindViewById<Button>(Resource.Id.Button_Suspension_Front);
                // The suspension test screen has front, rear and results buttons, an OxyPlot
                // PlotView, and six readouts: left, right and total weight, and left, right and
                // difference efficiency.
                Button_Suspension_Rear = FindViewById<Button>(Resource.Id.Button_Suspension_Rear);
                Button_Suspension_Results = FindViewById<Button>(Resource.Id.Button_Suspension_Results);
                Suspension_Test_Plot_View = FindViewById<PlotView>(Resource.Id.Suspension_Test_Plot_View);
                SuspensionWeightLeft = FindViewById<TextView>(Resource.Id.SuspensionWeightLeft);
                SuspensionWeightRight = FindViewById<TextView>(Resource.Id.SuspensionWeightRight);
                SuspensionTotalWeight = FindViewById<TextView>(Resource.Id.SuspensionTotalWeight);
                SuspensionEfficiencyLeft = FindViewById<TextView>(Resource.Id.SuspensionEfficiencyLeft);
                SuspensionEfficiencyRight = FindViewById<TextView>(Resource.Id.SuspensionEfficiencyRight);
                SuspensionEfficiencyDifference = FindViewById<TextView>(Resource.Id.SuspensionEfficiencyDifference);

                Button_Suspension_Front.Click += Button_Suspension_Front_Click;
                Button_Suspension_Rear.Click += Button_Suspension_Rear_Click;
                Button_Suspension_Results.Click += Button_Suspension_Results_Click;

                //SIDESLIP TEST UI ELEMENTS
                Sideslip_Test_Plot_View = FindViewById<PlotView>(Resource.Id.Sideslip_Test_Plot_View);
                // The sideslip test screen has one PlotView and one current value readout. Its
                // buttons are front, rear and cancel, with no results button.
                SideslipCurrentTestValue = FindViewById<TextView>(Resource.Id.SideslipCurrentTestValue);
                Button_Sideslip_Front = FindViewById<Button>(Resource.Id.Button_Sideslip_Front);
                Button_Sideslip_Rear = FindViewById<Button>(Resource.Id.Button_Sideslip_Rear);
                Button_Sideslip_Cancel = FindViewById<Button>(Resource.Id.Button_Sideslip_Cancel);

                Button_Sideslip_Front.Click += Button_Sideslip_Front_Click;
                Button_Sideslip_Rear.Click += Button_Sideslip_Rear_Click;
                Button_Sideslip_Cancel.Click += Button_Sideslip_Cancel_Click;

                //BRAKE CALIBRATION UI ELEMENTS
                txtCalibrationLeftForceValue = FindViewById<TextView>(Resource.Id.txtCalibrationLeftForceValue);
                // Brake calibration, left side: force and volts readouts, full and zero buttons
                // fetched as LinearLayouts, a counter readout, and motor off and on buttons
                // fetched as TextViews. The right side below repeats the same seven views.
                txtCalibrationLeftVoltsValue = FindViewById<TextView>(Resource.Id.txtCalibrationLeftVoltsValue);
                btnCalibrationLeftFull = FindViewById<LinearLayout>(Resource.Id.btnCalibrationLeftFull);
                btnCalibrationLeftZero = FindViewById<LinearLayout>(Resource.Id.btnCalibrationLeftZero);
                txtCalibrationLeftCounter = FindViewById<TextView>(Resource.Id.txtCalibrationLeftCounter);
                btnCalibrationLeftMotorOff = FindViewById<TextView>(Resource.Id.btnCalibrationLeftMotorOff);
                btnCalibrationLeftMotorOn = FindViewById<TextView>(Resource.Id.btnCalibrationLeftMotorOn);

                txtCalibrationRightForceValue = FindViewById<TextView>(Resource.Id.txtCalibrationRightForceValue);
                txtCalibrationRightVoltsValue = FindViewById<TextView>(Resource.Id.txtCalibrationRightVoltsValue);
                btnCalibrationRightFull = FindViewById<LinearLayout>(Resource.Id.btnCalibrationRightFull);
                btnCalibrationRightZero = FindViewById<LinearLayout>(Resource.Id.btnCalibrationRightZero);
                txtCalibrationRightCounter = FindViewById<TextView>(Resource.Id.txtCalibrationRightCounter);
                btnCalibrationRightMotorOff = FindViewById<TextView>(Resource.Id.btnCalibrationRightMotorOff);
                btnCalibrationRightMotorOn = FindViewById<TextView>(Resource.Id.btnCalibrationRightMotorOn);

                // A single reference force entry serves both sides, unlike the per-side readouts.
                txtCalibrationReferenceForce = FindViewById<EditText>(Resource.Id.txtCalibrationReferenceForce);

                // Eight calibration handlers are attached, one per clickable view, each its own
                // method rather than one shared handler that takes a side.
                btnCalibrationLeftFull.Click += BtnCalibrationLeftFull_Click;
                btnCalibrationLeftZero.Click += BtnCalibrationLeftZero_Click;
                btnCalibrationRightFull.Click += BtnCalibrationRightFull_Click;
                btnCalibrationRightZero.Click += BtnCalibrationRightZero_Click;
                btnCalibrationLeftMotorOff.Click += BtnCalibrationLeftMotorOff_Click;
                btnCalibrationLeftMotorOn.Click += BtnCalibrationLeftMotorOn_Click;
                btnCalibrationRightMotorOff.Click += BtnCalibrationRightMotorOff_Click;
                btnCalibrationRightMotorOn.Click += BtnCalibrationRightMotorOn_Click;

                //SUSPENSION CALIBRATION UI ELEMENTS
                txtSuspensionCalibrationLeftWeightValue = FindViewById<TextView>(Resource.Id.txtSuspensionCalibrationLeftWeightValue);
                // Suspension calibration repeats the brake calibration pattern with weight in
                // place of force and no counter readout, so each side has six views.
                txtSuspensionCalibrationLeftVoltsValue = FindViewById<TextView>(Resource.Id.txtSuspensionCalibrationLeftVoltsValue);
                btnSuspensionCalibrationLeftFull = FindViewById<LinearLayout>(Resource.Id.btnSuspensionCalibrationLeftFull);
                btnSuspensionCalibrationLeftZero = FindViewById<LinearLayout>(Resource.Id.btnSuspensionCalibrationLeftZero);
                btnSuspensionCalibrationLeftMotorOff = FindViewById<TextView>(Resource.Id.btnSuspensionCalibrationLeftMotorOff);
                btnSuspensionCalibrationLeftMotorOn = FindViewById<TextView>(Resource.Id.btnSuspensionCalibrationLeftMotorOn);

                txtSuspensionCalibrationRightWeightValue = FindViewById<TextView>(Resource.Id.txtSuspensionCalibrationRightWeightValue);
                txtSuspensionCalibrationRightVoltsValue = FindViewById<TextView>(Resource.Id.txtSuspensionCalibrationRightVoltsValue);
                btnSuspensionCalibrationRightFull = FindViewById<LinearLayout>(Resource.Id.btnSuspensionCalibrationRightFull);
                btnSuspensionCalibrationRightZero = FindViewById<LinearLayout>(Resource.Id.btnSuspensionCalibrationRightZero);
                btnSuspensionCalibrationRightMotorOff = FindViewById<TextView>(Resource.Id.btnSuspensionCalibrationRightMotorOff);
                btnSuspensionCalibrationRightMotorOn = FindViewById<TextView>(Resource.Id.btnSuspensionCalibrationRightMotorOn);

                // A single reference weight entry serves both suspension sides.
                txtSuspensionCalibrationReferenceWeight = FindViewById<EditText>(Resource.Id.txtSuspensionCalibrationReferenceWeight);

                btnSuspensionCalibrationLeftFull.Click += BtnSuspensionCalibrationLeftFull_Click;
                btnSuspensionCalibrationLeftZero.Click += BtnSuspensionCalibrationLeftZero_Click;
                btnSuspensionCalibrationRightFull.Click += BtnSuspensionCalibrationRightFull_Click;
                btnSuspensionCalibrationRightZero.Click += BtnSuspensionCalibrationRightZero_Click;
                btnSuspensionCalibrationLeftMotorOff.Click += BtnSuspensionCalibrationLeftMotorOff_Click;
                btnSuspensionCalibrationLeftMotorOn.Click += BtnSuspensionCalibrationLeftMotorOn_Click;
                btnSuspensionCalibrationRightMotorOff.Click += BtnSuspensionCalibrationRightMotorOff_Click;
                btnSuspensionCalibrationRightMotorOn.Click += BtnSuspensionCalibrationRightMotorOn_Click;

                //SIDESLIP CALIBRATION UI ELEMENTS
                SidelsipCalibrationDisplacement = FindViewById<TextView>(Resource.Id.SidelsipCalibrationDisplacement);
                // Sideslip calibration has one displacement readout and one volts readout,
                // separate full buttons for left and right, and a single shared zero button. The
                // reference displacement is fetched as a TextView, whereas the brake and
                // suspension references are fetched as EditTexts. SidelsipCalibrationDisplacement
                // keeps its spelling, which must match the layout id.
                SideslipCalibrationVolts = FindViewById<TextView>(Resource.Id.SideslipCalibrationVolts);
                BtnSideslipCalibrationLeftVoltsFull = FindViewById<LinearLayout>(Resource.Id.BtnSideslipCalibrationLeftVoltsFull);
                BtnSideslipCalibrationRightVoltsFull = FindViewById<LinearLayout>(Resource.Id.BtnSideslipCalibrationRightVoltsFull);
                BtnSideslipCalibrationVoltsZero = FindViewById<LinearLayout>(Resource.Id.BtnSideslipCalibrationVoltsZero);
                SideslipReferenceDisplacement = FindViewById<TextView>(Resource.Id.SideslipReferenceDisplacement);

                BtnSideslipCalibrationLeftVoltsFull.Click += BtnSideslipCalibrationLeftVoltsFull_Click;
                BtnSideslipCalibrationRightVoltsFull.Click += BtnSideslipCalibrationRightVoltsFull_Click;
                BtnSideslipCalibrationVoltsZero.Click += BtnSideslipCalibrationVoltsZero_Click;

                //BRAKE TEST RESULTS UI ELEMENTS
                Braketest_Results_Graphic_Layout = FindViewById<LinearLayout>(Resource.Id.Braketest_Results_Graphic_Layout);
                // Brake results exist in two forms: a PlotView graphic inside a LinearLayout and a
                // table inside a ScrollView. Button_Brake_Table_Results gets its own handler
                // below.
                Braketest_Results_Graphic = FindViewById<PlotView>(Resource.Id.braketest_Results_graphic);
                Braketest_Results_Table_Layout = FindViewById<ScrollView>(Resource.Id.Braketest_Results_Table_Layout);

                // Rolling resistance has six readouts, left and right for each of the front, rear
                // and parking rows. The maximum force readouts below follow the same six-cell
                // pattern.
                ResultsRollingResistanceFrontLeft = FindViewById<TextView>(Resource.Id.ResultsRollingResistanceFrontLeft);
                ResultsRollingResistanceFrontRight = FindViewById<TextView>(Resource.Id.ResultsRollingResistanceFrontRight);
                ResultsRollingResistanceRearLeft = FindViewById<TextView>(Resource.Id.ResultsRollingResistanceRearLeft);
                ResultsRollingResistanceRearRight = FindViewById<TextView>(Resource.Id.ResultsRollingResistanceRearRight);
                ResultsRollingResistanceParkingLeft = FindViewById<TextView>(Resource.Id.ResultsRollingResistanceParkingLeft);
                ResultsRollingResistanceParkingRight = FindViewById<TextView>(Resource.Id.ResultsRollingResistanceParkingRight);

                ResultsMaximumForceFrontLeft = FindViewById<TextView>(Resource.Id.ResultsMaximumForceFrontLeft);
                ResultsMaximumForceFrontRight = FindViewById<TextView>(Resource.Id.ResultsMaximumForceFrontRight);
                ResultsMaximumForceRearLeft = FindViewById<TextView>(Resource.Id.ResultsMaximumForceRearLeft);
                ResultsMaximumForceRearRight = FindViewById<TextView>(Resource.Id.ResultsMaximumForceRearRight);
                ResultsMaximumForceParkingLeft = FindViewById<TextView>(Resource.Id.ResultsMaximumForceParkingLeft);
                ResultsMaximumForceParkingRight = FindViewById<TextView>(Resource.Id.ResultsMaximumForceParkingRight);

                // Imbalance and brake efficiency have one value per row (front, rear, parking).
                // Ovality has only front and rear pairs: four cells and no parking row.
                ResultsImbalanceFront = FindViewById<TextView>(Resource.Id.ResultsImbalanceFront);
                ResultsImbalanceRear = FindViewById<TextView>(Resource.Id.ResultsImbalanceRear);
                ResultsImbalanceParking = FindViewById<TextView>(Resource.Id.ResultsImbalanceParking);

                ResultsOvalityFrontLeft = FindViewById<TextView>(Resource.Id.ResultsOvalityFrontLeft);
                ResultsOvalityFrontRight = FindViewById<TextView>(Resource.Id.ResultsOvalityFrontRight);
                ResultsOvalityRearLeft = FindViewById<TextView>(Resource.Id.ResultsOvalityRearLeft);
                ResultsOvalityRearRight = FindViewById<TextView>(Resource.Id.ResultsOvalityRearRight);

                ResultsBrakeEfficiencyFront = FindViewById<TextView>(Resource.Id.ResultsBrakeEfficiencyFront);
                ResultsBrakeEfficiencyRear = FindViewById<TextView>(Resource.Id.ResultsBrakeEfficiencyRear);
                ResultsBrakeEfficiencyParking = FindViewById<TextView>(Resource.Id.ResultsBrakeEfficiencyParking);

                Button_Brake_Table_Results = FindViewById<Button>(Resource.Id.Button_Brake_Table_Results);
                Button_Close_Results = FindViewById<Button>(Resource.Id.Button_Close_Results);

                Button_Brake_Table_Results.Click += Button_Brake_Table_Results_Click;
                Button_Close_Results.Click += Button_Close_Results_Click;

                //SUSPENSION TEST RESULTS UI ELEMENTS
                Suspension_Results_Graphic_Layout = FindViewById<LinearLayout>(Resource.Id.Suspension_Results_Graphic_Layout);
                // Suspension results mirror the brake results structure, with a PlotView graphic
                // in a LinearLayout and a table in a ScrollView.
                Suspension_Results_Graphic = FindViewById<PlotView>(Resource.Id.suspension_Results_graphic);
                Suspension_Results_Table_Layout = FindViewById<ScrollView>(Resource.Id.Suspension_Results_Table_Layout);

                // The suspension results also fetch their label views for axles, sides, weight,
                // total weight, efficiency and difference; the brake results lookups include no
                // label views.
                Suspension_Results_Front_Axle_Label = FindViewById<TextView>(Resource.Id.Suspension_Results_Front_Axle_Label);
                Suspension_Results_Rear_Axle_Label = FindViewById<TextView>(Resource.Id.Suspension_Results_Rear_Axle_Label);

                Suspension_Results_Left1_Label = FindViewById<TextView>(Resource.Id.Suspension_Results_Left1_Label);
                Suspension_Results_Right1_Label = FindViewById<TextView>(Resource.Id.Suspension_Results_Right1_Label);
                Suspension_Results_Left2_Label = FindViewById<TextView>(Resource.Id.Suspension_Results_Left2_Label);
                Suspension_Results_Right2_Label = FindViewById<TextView>(Resource.Id.Suspension_Results_Right2_Label);

                Suspension_Results_Weight_Label = FindViewById<TextView>(Resource.Id.Suspension_Results_Weight_Label);
                // Weight and efficiency have four cells each (front and rear, left and right),
                // while total weight and efficiency difference have one cell per axle.
                ResultsSuspensionWeightFrontLeft = FindViewById<TextView>(Resource.Id.ResultsSuspensionWeightFrontLeft);
                ResultsSuspensionWeightFrontRight = FindViewById<TextView>(Resource.Id.ResultsSuspensionWeightFrontRight);
                ResultsSuspensionWeightRearLeft = FindViewById<TextView>(Resource.Id.ResultsSuspensionWeightRearLeft);
                ResultsSuspensionWeightRearRight = FindViewById<TextView>(Resource.Id.ResultsSuspensionWeightRearRight);

                Suspension_Results_Total_Weight_Label = FindViewById<TextView>(Resource.Id.Suspension_Results_Total_Weight_Label);
                ResultsSuspensionTotalWeightFront = FindViewById<TextView>(Resource.Id.ResultsSuspensionTotalWeightFront);
                ResultsSuspensionTotalWeightRear = FindViewById<TextView>(Resource.Id.ResultsSuspensionTotalWeightRear);

                Suspension_Results_Efficiency_Label = FindViewById<TextView>(Resource.Id.Suspension_Results_Efficiency_Label);
                ResultsSuspensionEfficiencyFrontLeft = FindViewById<TextView>(Resource.Id.ResultsSuspensionEfficiencyFrontLeft);
                ResultsSuspensionEfficiencyFrontRight = FindViewById<TextView>(Resource.Id.ResultsSuspensionEfficiencyFrontRight);
                ResultsSuspensionEfficiencyRearLeft = FindViewById<TextView>(Resource.Id.ResultsSuspensionEfficiencyRearLeft);
                ResultsSuspensionEfficiencyRearRight = FindViewById<TextView>(Resource.Id.ResultsSuspensionEfficiencyRearRight);

                Suspension_Results_Efficiency_Difference_Label = FindViewById<TextView>(Resource.Id.Suspension_Results_Efficiency_Difference_Label);
                ResultsSuspensionEfficiencyFrontDifference = FindViewById<TextView>(Resource.Id.ResultsSuspensionEfficiencyFrontDifference);
                ResultsSuspensionEfficiencyRearDifference = FindViewById<TextView>(Resource.Id.ResultsSuspensionEfficiencyRearDifference);

                Button_Suspension_Table_Results = FindViewById<Button>(Resource.Id.Button_Suspension_Table_Results);
                Button_Suspension_Close_Results = FindViewById<Button>(Resource.Id.Button_Suspension_Close_Results);

                Button_Suspension_Table_Results.Click += Button_Suspension_Table_Results_Click;
                // The suspension close button reuses Button_Close_Results_Click, the same handler
                // as the brake results close button, so a change to that handler affects both
                // results screens. The sideslip results close button gets a handler of its own.
                Button_Suspension_Close_Results.Click += Button_Close_Results_Click;

                //SIDESLIP TEST RESULTS UI ELEMENTS
                SideslipFrontMaxValue = FindViewById<TextView>(Resource.Id.SideslipFrontMaxValue);
                // Sideslip results hold only a front maximum, a rear maximum and a close button.
                SideslipRearMaxValue = FindViewById<TextView>(Resource.Id.SideslipRearMaxValue);
                Button_Close_Sideslip_Results = FindViewById<Button>(Resource.Id.Button_Close_Sideslip_Results);
                Button_Close_Sideslip_Results.Click += Button_Close_Sideslip_Results_Click;

                //UI ELEMENTS FOR PRINT REPORT
                Report_Braketest_Results_Graphic = FindViewById<PlotView>(Resource.Id.report_braketest_Results_graphic);

                // The report views form a second, separate set that mirrors the on-screen brake
                // results one for one: a graphic, six rolling resistance, six maximum force, three
                // imbalance, four ovality and three efficiency readouts. Setting text on an
                // on-screen field does not change its Report_ counterpart, so each set has to be
                // filled on its own.
                Report_ResultsRollingResistanceFrontLeft = FindViewById<TextView>(Resource.Id.Report_ResultsRollingResistanceFrontLeft);
                Report_ResultsRollingResistanceFrontRight = FindViewById<TextView>(Resource.Id.Report_ResultsRollingResistanceFrontRight);
                Report_ResultsRollingResistanceRearLeft = FindViewById<TextView>(Resource.Id.Report_ResultsRollingResistanceRearLeft);
                Report_ResultsRollingResistanceRearRight = FindViewById<TextView>(Resource.Id.Report_ResultsRollingResistanceRearRight);
                Report_ResultsRollingResistanceParkingLeft = FindViewById<TextView>(Resource.Id.Report_ResultsRollingResistanceParkingLeft);
                Report_ResultsRollingResistanceParkingRight = FindViewById<TextView>(Resource.Id.Report_ResultsRollingResistanceParkingRight);

                Report_ResultsMaximumForceFrontLeft = FindViewById<TextView>(Resource.Id.Report_ResultsMaximumForceFrontLeft);
                Report_ResultsMaximumForceFrontRight = FindViewById<TextView>(Resource.Id.Report_ResultsMaximumForceFrontRight);
                Report_ResultsMaximumForceRearLeft = FindViewById<TextView>(Resource.Id.Report_ResultsMaximumForceRearLeft);
                Report_ResultsMaximumForceRearRight = FindViewById<TextView>(Resource.Id.Report_ResultsMaximumForceRearRight);
                Report_ResultsMaximumForceParkingLeft = FindViewById<TextView>(Resource.Id.Report_ResultsMaximumForceParkingLeft);
                Report_ResultsMaximumForceParkingRight = FindViewById<TextView>(Resource.Id.Report_ResultsMaximumForceParkingRight);

                Report_ResultsImbalanceFront = FindViewById<TextView>(Resource.Id.Report_ResultsImbalanceFront);
                Report_ResultsImbalanceRear = FindViewById<TextView>(Resource.Id.Report_ResultsImbalanceRear);
                Report_ResultsImbalanceParking = FindViewById<TextView>(Resource.Id.Report_ResultsImbalanceParking);

                Report_ResultsOvalityFrontLeft = FindViewById<TextView>(Resource.Id.Report_ResultsOvalityFrontLeft);
                Report_ResultsOvalityFrontRight = FindViewById<TextView>(Resource.Id.Report_ResultsOvalityFrontRight);
                Report_ResultsOvalityRearLeft = FindViewById<TextView>(Resource.Id.Report_ResultsOvalityRearLeft);
                Report_ResultsOvalityRearRight = FindViewById<TextView>(Resource.Id.Report_ResultsOvalityRearRight);

                Report_ResultsBrakeEfficiencyFront = FindViewById<TextView>(Resource.Id.Report_ResultsBrakeEfficiencyFront);
                Report_ResultsBrakeEfficiencyRear = FindViewById<TextView>(Resource.Id.Report_ResultsBrakeEfficiencyRear);
                Report_ResultsBrakeEfficiencyParking = FindViewById<TextView>(Resource.Id.Report_ResultsBrakeEfficiencyParking);

                //FINAL CODE INITIALIZATION
                Drawer_Layout.Visibility = ViewStates.Invisible;

                //EVENTS
                Drawer_Layout.DrawerClosed += DrawerLayout_DrawerClosed;
                // The drawer was set Invisible just above, before these subscriptions, so it
                // starts hidden. DrawerClosed fires when the drawer finishes closing, and
                // NavigationItemSelected fires when an entry in the navigation menu is chosen.
                navigationView.NavigationItemSelected += NavigationView_NavigationItemSelected;

                //GENERAL INIT
                Load_Language();
                // These two calls run last, after every lookup and subscription above has
                // succeeded. If any earlier step threw, neither of them runs.
                addItemsOnSpinners();
            }
            catch (Exception ex)
            {
                // The exception is passed to DEBUG.Exception and not rethrown, so the activity
                // continues. Fields assigned before the failure keep their views, later fields
                // stay unassigned, and handlers not yet attached are never attached.
                DEBUG.Exception(ex);
            }
        }
    }
}
