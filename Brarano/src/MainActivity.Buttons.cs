/*
 * Click handlers and follow-up actions for the main activity's buttons, each wrapped in a
 * try/catch that passes exceptions to DEBUG.Exception instead of letting them leave the handler.
 * Most handlers switch screens through ScreenControl. Others start brake or suspension tests,
 * switch result views between table and graphic, or drive the settings drawer. Import, export,
 * cancel and save of settings go in two steps: a click handler records DialogAction and shows a
 * confirmation dialog, and a separate *_Actions method does the work. Import and export then defer
 * the work through Task.Delay and put the top-bar title back with TitleMessage.
 */
using System;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Core.View;
using Dortetia.DexterLib.Listeners.Single;
using Brarano.Classes;
using Xamarin.Essentials;
using Task = System.Threading.Tasks.Task;

namespace Brarano
{
	public partial class MainActivity
		: AppCompatActivity, IPermissionListener
	{
		/// <summary>
		/// Makes the menu button visible, moves to PreviousScreen unless goMainScreen is false,
		/// then opens the drawer. OpenMenu_Click passes false so the current settings or
		/// calibration screen stays in place.
		/// </summary>
		void Open_Settings(bool goMainScreen = true)
		{
			try
			{
				btnOpen_Menu.Visibility = ViewStates.Visible;
				if (goMainScreen)
					ScreenControl(PreviousScreen);
				
				// Opening the drawer is posted to the UI thread, so this method can be reached
				// from a non-UI thread.
				RunOnUiThread(() =>
				{
					DrawerStatusChanged(true);
				});
			}
			catch (Exception e)
			{
				DEBUG.Exception(e);
			}
		}

		void Button_Cancel_Password_Click(object sender, EventArgs e)
		{
			try
			{
				ScreenControl(Screens.Main);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Button_Main_Results_Click(object sender, EventArgs e)
		{
			try
			{
				ScreenControl(Screens.Results_Selection);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Sidelip_Results_Button_Click(object sender, EventArgs e)
		{
			try
			{
				ScreenControl(Screens.Sideslip_Results);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Suspension_Results_Button_Click(object sender, EventArgs e)
		{
			try
			{
				ScreenControl(Screens.Suspension_Results);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Brake_Results_Button_Click(object sender, EventArgs e)
		{
			try
			{
				ScreenControl(Screens.Braketest_Results);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Stores the front axle result through SIDESLIP before going back to the main screen. If
		/// saving throws, the screen change is skipped and the exception is only logged.
		/// </summary>
		void Button_Sideslip_Front_Click(object sender, EventArgs e)
		{
			try
			{
				SIDESLIP.Save_Front_Axle();
				ScreenControl(Screens.Main);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Button_Sideslip_Rear_Click(object sender, EventArgs e)
		{
			try
			{
				SIDESLIP.Save_Rear_Axle();
				ScreenControl(Screens.Main);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Button_Sideslip_Cancel_Click(object sender, EventArgs e)
		{
			try
			{
				ScreenControl(Screens.Main);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Button_Database_Click(object sender, EventArgs e)
		{
			try
			{
				ScreenControl(Screens.Database);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// The confirmation dialog appears only when RESULTS reports stored results. Otherwise the
		/// click does nothing. Clearing happens later, in New_Vehicle_Dialog_Confirmation.
		/// </summary>
		void Button_New_Vehicle_Click(object sender, EventArgs e)
		{
			try
			{
				if (RESULTS.Have_Results())
					DisplayCustomDialog(LANGUAGE.Get_Entrie(Language_Manager.Entries.Delete_Vehicle), LANGUAGE.Get_Entrie(70), LANGUAGE.Get_Entrie(Language_Manager.Entries.Yes), LANGUAGE.Get_Entrie(Language_Manager.Entries.No));
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void New_Vehicle_Dialog_Confirmation()
		{
			try
			{
				RESULTS.Clear_Results();
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// The click is ignored unless the brake tester status is Vehicle_In_Waiting_Start. The
		/// brake type and axle index are set before New_Brake and Start_Braketester run. This
		/// handler uses axle 0, and the rear and parking handlers use axle 1.
		/// </summary>
		void Button_Service_Front_Click(object sender, EventArgs e)
		{
			try
			{
				if (BRAKETESTER.BRAKETESTER_STATUS == BraketesterController.Braketester_Status.Vehicle_In_Waiting_Start)
				{
					BrakeTypeSelected = Brake.Brake_Type.Service;
					CurrentAxle = 0;
					New_Brake();
					Start_Braketester(false);
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Button_Service_Rear_Click(object sender, EventArgs e)
		{
			try
			{
				if (BRAKETESTER.BRAKETESTER_STATUS == BraketesterController.Braketester_Status.Vehicle_In_Waiting_Start)
				{
					BrakeTypeSelected = Brake.Brake_Type.Service;
					CurrentAxle = 1;
					New_Brake();
					Start_Braketester(false);
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Button_Parking_Click(object sender, EventArgs e)
		{
			try
			{
				if (BRAKETESTER.BRAKETESTER_STATUS == BraketesterController.Braketester_Status.Vehicle_In_Waiting_Start)
				{
					BrakeTypeSelected = Brake.Brake_Type.Parking;
					CurrentAxle = 1;
					New_Brake();
					Start_Braketester(false);
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Button_Brake_Results_Click(object sender, EventArgs e)
		{
			try
			{
				ScreenControl(Screens.Braketest_Results);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Button_Stop_Brake_Click(object sender, EventArgs e)
		{
			try
			{
				Brake_End();
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Ovality measurement can start only while the brake test status is Measuring_Brake. In
		/// any other state the click is ignored.
		/// </summary>
		void Button_Ovality_Click(object sender, EventArgs e)
		{
			try
			{
				if (BRAKE.BrakeTestStatus == Brake.Brake_Status.Measuring_Brake)
				{
					StartOvality();
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Everything after Start_Test runs only when it returns true. Both plot series are
		/// emptied, the value axis (Axes[1]) is reset to a maximum of 100, and InvalidatePlot(true)
		/// redraws with the cleared data before the test screen is shown. Hiding both start buttons
		/// keeps a second test from being started from them while one runs.
		/// </summary>
		void Button_Suspension_Front_Click(object sender, EventArgs e)
		{
			try
			{
				if (SUSPENSION.Start_Test(Suspensiontester.Test_Sides.Left))
				{
					Left_Suspension.Points.Clear();
					Right_Suspension.Points.Clear();
					Suspension_Test_Plot_View.Model.Axes[1].Maximum = 100;
					Suspension_Test_Plot_View.InvalidatePlot(true);
					ScreenControl(Screens.Suspension_Test);
					CurrentAxle = 0;
					Button_Suspension_Rear.Visibility = ViewStates.Invisible;
					Button_Suspension_Front.Visibility = ViewStates.Invisible;
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Works like the front handler, including the side passed to Start_Test, except that the
		/// axle index is 1.
		/// </summary>
		void Button_Suspension_Rear_Click(object sender, EventArgs e)
		{
			try
			{
				if (SUSPENSION.Start_Test(Suspensiontester.Test_Sides.Left))
				{
					Left_Suspension.Points.Clear();
					Right_Suspension.Points.Clear();
					Suspension_Test_Plot_View.Model.Axes[1].Maximum = 100;
					Suspension_Test_Plot_View.InvalidatePlot(true);
					ScreenControl(Screens.Suspension_Test);
					CurrentAxle = 1;
					Button_Suspension_Rear.Visibility = ViewStates.Invisible;
					Button_Suspension_Front.Visibility = ViewStates.Invisible;
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Button_Suspension_Results_Click(object sender, EventArgs e)
		{
			try
			{
				ScreenControl(Screens.Suspension_Results);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Toggles between the table and graphic views. ViewStates.Gone removes the hidden view
		/// from layout entirely. For example, the first click while the graphic shows switches to
		/// the table. The next click switches back and redraws all axle graphics through
		/// Display_All_Axle_Results_Graphic. The button background is changed to match the new
		/// state.
		/// </summary>
		void Button_Brake_Table_Results_Click(object sender, EventArgs e)
		{
			try
			{
				if (Braketest_Results_Table_Layout.Visibility != ViewStates.Visible)
				{
					Braketest_Results_Graphic_Layout.Visibility = ViewStates.Gone;
					Braketest_Results_Table_Layout.Visibility = ViewStates.Visible;
					Button_Brake_Table_Results.SetBackgroundResource(Resource.Drawable.Results_Table_Off);
				}
				else
				{
					Braketest_Results_Graphic_Layout.Visibility = ViewStates.Visible;
					Braketest_Results_Table_Layout.Visibility = ViewStates.Gone;
					Display_All_Axle_Results_Graphic();
					Button_Brake_Table_Results.SetBackgroundResource(Resource.Drawable.Results_Graphic_Off);
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Button_Close_Results_Click(object sender, EventArgs e)
		{
			try
			{
				ScreenControl(Screens.Main);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Same toggle as the brake results, applied to the suspension layouts and
		/// Display_All_Suspension_Axle_Results_Graphic.
		/// </summary>
		void Button_Suspension_Table_Results_Click(object sender, EventArgs e)
		{
			try
			{
				if (Suspension_Results_Table_Layout.Visibility != ViewStates.Visible)
				{
					Suspension_Results_Graphic_Layout.Visibility = ViewStates.Gone;
					Suspension_Results_Table_Layout.Visibility = ViewStates.Visible;
					Button_Suspension_Table_Results.SetBackgroundResource(Resource.Drawable.Results_Table_Off);
				}
				else
				{
					Suspension_Results_Graphic_Layout.Visibility = ViewStates.Visible;
					Suspension_Results_Table_Layout.Visibility = ViewStates.Gone;
					Display_All_Suspension_Axle_Results_Graphic();
					Button_Suspension_Table_Results.SetBackgroundResource(Resource.Drawable.Results_Graphic_Off);
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Button_Close_Sideslip_Results_Click(object sender, EventArgs e)
		{
			try
			{
				ScreenControl(Screens.Main);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// On any settings or calibration screen, the menu button reopens the drawer without
		/// changing screens. Every other screen goes to the Password screen, including those that
		/// fall to default, such as Suspension_Results.
		/// </summary>
		void OpenMenu_Click(object sender, EventArgs e)
		{
			try
			{
				switch (CurrentScreen)
				{
					case Screens.General_Settings:
					case Screens.Braketest_Settings:
					case Screens.Suspension_Settings:
					case Screens.Sideslip_Settings:
					case Screens.Braketest_Calibration:
					case Screens.Suspension_Calibration:
					case Screens.Sideslip_Calibration:
						Open_Settings(false);
						break;
					case Screens.Main:
					case Screens.Suspension_Weight:
					case Screens.Suspension_Test:
					case Screens.Sideslip_Test:
					case Screens.Braketest_Results:
					case Screens.Sideslip_Results:
					case Screens.Results_Selection:
					case Screens.Database:
					case Screens.Password:
					default:
						ScreenControl(Screens.Password);
						break;
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// DialogAction is set before the dialog is shown, so it holds ImportSettings while the
		/// confirmation is open. The dialog has an empty title.
		/// </summary>
		void Button_Import_Settings_Click(object sender, EventArgs e)
		{
			try
			{
				DialogAction = DialogActions.ImportSettings;
				DisplayCustomDialog("", LANGUAGE.Get_Entrie(127), LANGUAGE.Get_Entrie(Language_Manager.Entries.Yes), LANGUAGE.Get_Entrie(Language_Manager.Entries.No));
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// The title changes first. Task.Delay returns at once, and the import runs in a
		/// continuation about 100 ms later. Exceptions inside the import are caught in
		/// Import_Delayed_Actions, because this try only covers scheduling.
		/// </summary>
		void Import_Settings_Actions()
		{
			try
			{
				TitleMessage(Titles.Importing_Settings);
				Task.Delay(100).ContinueWith(t => { Import_Delayed_Actions(); });
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// The continuation is not tied to the UI thread, so each UI call here is posted with
		/// RunOnUiThread.
		/// </summary>
		void Import_Delayed_Actions()
		{
			try
			{
				// SETTINGS, LANGUAGE and CALIBRATION import only when Import_From_Pad returns
				// true. Otherwise nothing is imported or reloaded.
				if (PAD.Import_From_Pad())
				{
					SETTINGS.Import();
					LANGUAGE.Import();
					CALIBRATION.Import();
					
					// The two posts queue in order, so Load_Settings runs before Load_Language.
					RunOnUiThread(() => { Load_Settings(); });
					RunOnUiThread(() => { Load_Language(); });
				}

				// Whether or not the import succeeded, the top bar goes back to the Configuration
				// or Calibration title for the current screen. On any other screen the importing
				// title stays.
				switch (CurrentScreen)
				{
					case Screens.General_Settings:
					case Screens.Braketest_Settings:
					case Screens.Sideslip_Settings:
					case Screens.Suspension_Settings:
						RunOnUiThread(() => { TitleMessage(Titles.Configuration); });
						break;
					case Screens.Braketest_Calibration:
					case Screens.Sideslip_Calibration:
					case Screens.Suspension_Calibration:
						RunOnUiThread(() => { TitleMessage(Titles.Calibration); });
						break;
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Button_Export_Settings_Click(object sender, EventArgs e)
		{
			try
			{
				DialogAction = DialogActions.ExportSettings;
				DisplayCustomDialog("", LANGUAGE.Get_Entrie(126), LANGUAGE.Get_Entrie(Language_Manager.Entries.Yes), LANGUAGE.Get_Entrie(Language_Manager.Entries.No));
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void Export_Settings_Actions()
		{
			try
			{
				TitleMessage(Titles.Exporting_Settings);
				Task.Delay(100).ContinueWith(t => { Export_Delayed_Actions(); });
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Runs on the delayed continuation like the import. Whatever Export_To_Pad does, the title
		/// is then restored the same way as after an import.
		/// </summary>
		void Export_Delayed_Actions()
		{
			try
			{
				PAD.Export_To_Pad();

				switch (CurrentScreen)
				{
					case Screens.General_Settings:
					case Screens.Braketest_Settings:
					case Screens.Sideslip_Settings:
					case Screens.Suspension_Settings:
						RunOnUiThread(() => { TitleMessage(Titles.Configuration); });
						break;
					case Screens.Braketest_Calibration:
					case Screens.Sideslip_Calibration:
					case Screens.Suspension_Calibration:
						RunOnUiThread(() => { TitleMessage(Titles.Calibration); });
						break;
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void BtnCancel_Settings_Click(object sender, EventArgs e)
		{
			try
			{
				DialogAction = DialogActions.CancelSettings;
				DisplayCustomDialog("", LANGUAGE.Get_Entrie(124), LANGUAGE.Get_Entrie(Language_Manager.Entries.Yes), LANGUAGE.Get_Entrie(Language_Manager.Entries.No));
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Vibrates for 100 ms, reloads settings and language through UI-thread posts, and returns
		/// to the main screen. It then puts the brake, suspension and sideslip testers back to
		/// Waiting_vehicle, so none of them is left in a state from before the settings screen.
		/// </summary>
		void Cancel_Settings_Actions()
		{
			try
			{
				Vibration.Vibrate(100);
				RunOnUiThread(() => { Load_Settings(); });
				RunOnUiThread(() => { Load_Language(); });
				ScreenControl(Screens.Main);
				BRAKETESTER.BRAKETESTER_STATUS = BraketesterController.Braketester_Status.Waiting_vehicle;
				SUSPENSION.SUSPENSIONTESTER_STATUS = Suspensiontester.Suspensiontester_Status.Waiting_vehicle;
				SIDESLIP.SIDESLIP_STATUS = Sideslip_Test.Sideslip_Test_Status.Waiting_vehicle;
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		void BtnSave_Settings_Click(object sender, EventArgs e)
		{
			try
			{
				DialogAction = DialogActions.SaveSettings;
				DisplayCustomDialog("", LANGUAGE.Get_Entrie(125), LANGUAGE.Get_Entrie(Language_Manager.Entries.Yes), LANGUAGE.Get_Entrie(Language_Manager.Entries.No));
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Save_Settings is posted before the screen change, so the UI thread saves before it
		/// leaves the settings screen. The three tester statuses are reset as in
		/// Cancel_Settings_Actions, but here the assignments run on the calling thread.
		/// </summary>
		void Save_Settings_Actions()
		{
			try
			{
				Vibration.Vibrate(100);
				RunOnUiThread(() => { Save_Settings(); });
				RunOnUiThread(() => { ScreenControl(Screens.Main); });
				BRAKETESTER.BRAKETESTER_STATUS = BraketesterController.Braketester_Status.Waiting_vehicle;
				SUSPENSION.SUSPENSIONTESTER_STATUS = Suspensiontester.Suspensiontester_Status.Waiting_vehicle;
				SIDESLIP.SIDESLIP_STATUS = Sideslip_Test.Sideslip_Test_Status.Waiting_vehicle;
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// When opening, Drawer_Layout is made visible before OpenDrawer, so the drawer slides in
		/// from the End edge. That edge is the right side in left-to-right layouts.
		/// </summary>
		void DrawerStatusChanged(bool open)
		{
			try
			{
				if (!open)
				{
					Drawer_Layout.CloseDrawer(GravityCompat.End);
				}
				else
				{
					Drawer_Layout.Visibility = ViewStates.Visible;
					Drawer_Layout.OpenDrawer(GravityCompat.End);
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}
		/// <summary>
		/// Maps each Titles value to a language entry index and writes the text to TopBarMessage.
		/// For example, Titles.Calibration looks up Get_Entrie(75). Titles.None, or any value not
		/// listed, leaves Finalstr empty and clears the top bar.
		/// </summary>
		void TitleMessage(Titles Message)
		{
			try
			{
				String Finalstr = "";

				switch (Message)
				{
					case Titles.None:
						Finalstr = "";
						break;
					case Titles.Waiting_Vehicle:
						Finalstr = LANGUAGE.Get_Entrie(73);
						break;
					case Titles.Configuration:
						Finalstr = LANGUAGE.Get_Entrie(74);
						break;
					case Titles.Calibration:
						Finalstr = LANGUAGE.Get_Entrie(75);
						break;
					case Titles.Select_Test_To_Do:
						Finalstr = LANGUAGE.Get_Entrie(76);
						break;
					case Titles.Measuring_Rolling_Resistance:
						Finalstr = LANGUAGE.Get_Entrie(77);
						break;
					case Titles.Increase_Brake:
						Finalstr = LANGUAGE.Get_Entrie(78);
						break;
					case Titles.Decrease_Brake:
						Finalstr = LANGUAGE.Get_Entrie(79);
						break;
					case Titles.Hold_Brake:
						Finalstr = LANGUAGE.Get_Entrie(80);
						break;
					case Titles.Progresive_Brake:
						Finalstr = LANGUAGE.Get_Entrie(81);
						break;
					case Titles.Measuring_Ovality:
						Finalstr = LANGUAGE.Get_Entrie(82);
						break;
					case Titles.Test_Finished:
						Finalstr = LANGUAGE.Get_Entrie(83);
						break;
					case Titles.Invalid_Brake:
						Finalstr = LANGUAGE.Get_Entrie(84);
						break;
					case Titles.Brake_Done:
						Finalstr = LANGUAGE.Get_Entrie(85);
						break;
					case Titles.Starting_Motors:
						Finalstr = LANGUAGE.Get_Entrie(86);
						break;
					case Titles.Importing_Settings:
						Finalstr = LANGUAGE.Get_Entrie(87);
						break;
					case Titles.Exporting_Settings:
						Finalstr = LANGUAGE.Get_Entrie(88);
						break;
					case Titles.Results:
						Finalstr = LANGUAGE.Get_Entrie(89);
						break;
					case Titles.Database:
						Finalstr = LANGUAGE.Get_Entrie(90);
						break;
					case Titles.Measuring_Suspension_Left:
						Finalstr = LANGUAGE.Get_Entrie(118);
						break;
					case Titles.Measuring_Suspension_Right:
						Finalstr = LANGUAGE.Get_Entrie(119);
						break;
				}

				TopBarMessage.Text = Finalstr;
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}
	}
}
