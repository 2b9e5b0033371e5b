/*
 * Runs a roller brake test on the current axle and shows its progress and results on the brake
 * screen. Controller callbacks arrive off the UI thread and are handed to RunOnUiThread. During a
 * started test each force sample is appended to BRAKE and fed to Brake_Process, a state machine
 * that moves BRAKE.BrakeTestStatus from rolling resistance to the brake hold check, or through the
 * ovality window opened by StartOvality, and then to Finished. Brake_End then shows the peaks and,
 * for a valid brake, copies them into RESULTS.Axles[CurrentAxle], from which the button colours
 * and the results table are derived. New_Brake, Start_Braketester, the samples and Brake_End share
 * CurrentScale, two stopwatches and the live ovality fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using Infragistics.Controls.Gauges;
using Dortetia.DexterLib.Listeners.Single;
using Brarano.Classes;
using Android.Provider;
using Environment = Android.OS.Environment;
using File = Java.IO.File;


namespace Brarano
{
	public partial class MainActivity : AppCompatActivity, IPermissionListener
	{
		/// <summary>
		/// Metodo que pinta los botones de eje de color, segun su resultado con los colores estandar: Rojo si esta mal, verde si esta bien, gris si no esta hecho
		/// </summary>
		private void Control_Brake_Buttons_Color()
		{
			// The front service button reads Axles[0], while the rear service button and the
			// parking button both read Axles[1]. An axle not yet tested gets the disabled drawable
			// rather than a colour.
			try
			{
				if (RESULTS.Axles[0].Service_Done)
				{
					// The imbalance is recomputed here from the stored left and right maxima, so
					// the colour always matches the stored forces.
					switch (Check_Brake_Results_Color(BRAKETESTER.Calculate_Imbalance(RESULTS.Axles[0].Service_Left, RESULTS.Axles[0].Service_Right), RESULTS.Axles[0].Ovalisation_Left, RESULTS.Axles[0].Ovalisation_Right, Brake.Brake_Type.Service))
					{
						case Colors.Red:
							Button_Service_Front.SetBackgroundResource(Resource.Drawable.Rounded_Button_Service_Front_Red);
							break;
						case Colors.Green:
							Button_Service_Front.SetBackgroundResource(Resource.Drawable.Rounded_Button_Service_Front_Green);
							break;
					}
				}
				else
				{
					Button_Service_Front.SetBackgroundResource(Resource.Drawable.Rounded_Button_Service_Front_Disabled);
				}

				if (RESULTS.Axles[1].Service_Done)
				{
					switch (Check_Brake_Results_Color(BRAKETESTER.Calculate_Imbalance(RESULTS.Axles[1].Service_Left, RESULTS.Axles[1].Service_Right), RESULTS.Axles[1].Ovalisation_Left, RESULTS.Axles[1].Ovalisation_Right, Brake.Brake_Type.Service))
					{
						case Colors.Red:
							Button_Service_Rear.SetBackgroundResource(Resource.Drawable.Rounded_Button_Service_Rear_Red);
							break;
						case Colors.Green:
							Button_Service_Rear.SetBackgroundResource(Resource.Drawable.Rounded_Button_Service_Rear_Green);
							break;
					}
				}
				else
				{
					Button_Service_Rear.SetBackgroundResource(Resource.Drawable.Rounded_Button_Service_Rear_Disabled);
				}

				if (RESULTS.Axles[1].Parking_Done)
				{
					// Ovality is passed as 0 because the Parking branch of
					// Check_Brake_Results_Color only looks at the imbalance.
					switch (Check_Brake_Results_Color(BRAKETESTER.Calculate_Imbalance(RESULTS.Axles[1].Parking_Left, RESULTS.Axles[1].Parking_Right), 0, 0, Brake.Brake_Type.Parking))
					{
					case Colors.Red:
						Button_Parking.SetBackgroundResource(Resource.Drawable.Rounded_Button_Parking_Red);
						break;
					case Colors.Green:
						Button_Parking.SetBackgroundResource(Resource.Drawable.Rounded_Button_Parking_Green);
						break;
					}
				}
				else
				{
					Button_Parking.SetBackgroundResource(Resource.Drawable.Rounded_Button_Parking_Disabled);
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Metodo que comprueba de que color tiene que estar un resultado de acuerdo con los limites de esfuerzo y frenado de aceptacion
		/// </summary>
		private Colors Check_Brake_Results_Color(double Imbalance, double OvalityLeft, double OvalityRight, Classes.Brake.Brake_Type type)
		{
			// The result starts Green and turns Red if any one limit is exceeded. The switch above
			// can therefore only meet Red or Green.
			Colors result = Colors.Green;
			bool red = false;

			try
			{
				switch (type)
				{
					case Brake.Brake_Type.Service:
						// The comparisons are strict: with a limit of 30, an imbalance of exactly
						// 30 stays green and 30.1 turns red. A service brake can also go red on
						// either wheel's ovality alone.
						if (Imbalance > SETTINGS.CURRENT.SERVICE_IMBALANCE_LIMIT_RED) { red = true; }
						if (OvalityLeft > SETTINGS.CURRENT.OVALITY_LIMIT_RED) { red = true; }
						if (OvalityRight > SETTINGS.CURRENT.OVALITY_LIMIT_RED) { red = true; }
						break;
					case Brake.Brake_Type.Parking:
						// For parking only the imbalance is checked, against its own limit.
						if (Imbalance > SETTINGS.CURRENT.PARKING_IMBALANCE_LIMIT_RED) { red = true; }
						break;
				}

				if (red) { result = Colors.Red; }
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}

			return result;
		}

		/// <summary>
		/// Metodo que reestablece la pantalla de frenado poniendo barras a 0 y las brujulas tambien
		/// </summary>
		private void Reset_Brake_Screen()
		{
			try
			{
				// Going back to the smallest scale with both peaks at 0 collapses the peak band.
				// Ranges[1] then covers the whole dial until Display_Brake_Values raises the peaks
				// again.
				Set_Brake_Scale(Scales._3);

				LeftBrakeValue.Text = "";
				Left_Brake_Gauge.Value = 0;

				RightBrakeValue.Text = "";
				Right_Brake_Gauge.Value = 0;

				Difference_Brake_Gauge.Value = 0;
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}
		/// <summary>
		/// Metodo que pinta las brujulas de acuerdo a la informacion precedente del frenado
		/// </summary>
		private void Set_Brake_Scale(Scales scale, double maxLeftBarValue = 0, double maxRightBarValue = 0)
		{
			try
			{
				// CurrentScale is stored first because Display_Brake_Values,
				// Display_Ovality_Values and Display_Brake_Maximum_Values read it to decide
				// whether the scale must change.
				CurrentScale = scale;

				double Max = 100;
				double Interval = 1;
				// A scale not listed here keeps the defaults of a 100 maximum and an interval of
				// 1.
				switch (scale)
				{
					case Scales.Ovality:
						Max = 100;
						Interval = 10;
						// The difference gauge is hidden on the ovality scale and shown again by
						// either force scale.
						Difference_Brake_Gauge.Visibility = ViewStates.Gone;
						break;
					case Scales._3:
						Max = 3;
						Interval = 0.5;
						Difference_Brake_Gauge.Visibility = ViewStates.Visible;
						break;
					case Scales._40:
						// Scales._40 sets a maximum of 10 with marks every 2.
						Max = 10;
						Interval = 2;
						Difference_Brake_Gauge.Visibility = ViewStates.Visible;
						break;
				}

				// Peaks above the new maximum are clipped. For example, a peak of 12.3 on
				// Scales._40 becomes 10, so Ranges[0] ends at 10 and Ranges[1] runs from 10 to 10.
				if (maxLeftBarValue > Max) { maxLeftBarValue = Max; }
				if (maxRightBarValue > Max) { maxRightBarValue = Max; }

				Left_Brake_Gauge.MaximumValue = Max;
				Left_Brake_Gauge.Interval = Interval;
				// Ranges[0] ends at the peak reached so far and Ranges[1] starts there and runs to
				// the top. Each gauge must therefore have at least two ranges.
				Left_Brake_Gauge.Ranges[0].EndValue = maxLeftBarValue;
				Left_Brake_Gauge.Ranges[1].StartValue = maxLeftBarValue;
				Left_Brake_Gauge.Ranges[1].EndValue = Max;

				Right_Brake_Gauge.MaximumValue = Max;
				Right_Brake_Gauge.Interval = Interval;
				Right_Brake_Gauge.Ranges[0].EndValue = maxRightBarValue;
				Right_Brake_Gauge.Ranges[1].StartValue = maxRightBarValue;
				Right_Brake_Gauge.Ranges[1].EndValue = Max;
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Metodo que se ejecuta cada vez que se hace un frenado
		/// </summary>
		private void New_Brake()
		{
			try
			{
				BRAKE.Initialize();
				// The type and side set here are what Brake_Process, Register_Brake and the
				// display methods read for this brake.
				BRAKE.BrakeType = BrakeTypeSelected;
				BRAKE.Test_Side = TestSideSelected;

				Reset_Brake_Screen();

				//Control del led en el braketester
				if (BRAKETESTER.BRAKETESTER_STATUS == Classes.BraketesterController.Braketester_Status.Test_Started)
				{
					// The fast green LED is only set while the controller reports a started test.
					PAD.Set_Led_Status(BraketesterController.Led_Status.Green_Fast_Blinking);
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Arranca los motores del lado seleccionado y prepara el proceso de frenado.
		/// </summary>
		private void Start_Braketester(bool Started_By_User)
		{
			try
			{
				// BOTH needs no case because it is the default; LEFT and RIGHT map to the
				// single-side 4x4 modes.
				BraketesterController.Test_Side side = BraketesterController.Test_Side.Both;
				switch (TestSideSelected)
				{
					case Brake.Test_Sides.LEFT: side = BraketesterController.Test_Side.Left_4x4; break;
					case Brake.Test_Sides.RIGHT: side = BraketesterController.Test_Side.Right_4x4; break;
				}

				// The layouts, title and brake state only change when the motors report that they
				// started. On a false result the selection screen stays as it is.
				if (BRAKETESTER.Start_Brake_Tester_Motors(side, Started_By_User))
				{
					Brake_Selection_Buttons_Layout.Visibility = ViewStates.Gone;
					Braketest_Buttons_Layout.Visibility = ViewStates.Visible;
					TitleMessage(Titles.Starting_Motors);
					// The rolling resistance time is counted from the first force sample.
					StopwatchBrakeProcess.Reset();
					// Setting this status is what lets Brake_Process act on the samples that
					// follow.
					BRAKE.BrakeTestStatus = Brake.Brake_Status.Measuring_Rolling_Resistance;
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Proceso de frenado: se ejecuta con cada muestra de fuerza, ya añadida a BRAKE.
		/// Forces are in kN; the force settings are in N.
		/// </summary>
		private void Brake_Process()
		{
			try
			{
				// Last() reads the sample that
				// BraketesterController_BraketesterValuesReceived_Actions has just added. On an
				// empty list it throws, and the catch below logs it.
				double left = BRAKE.Left_Force_Points.Last();
				double right = BRAKE.Right_Force_Points.Last();

				switch (BRAKE.BrakeTestStatus)
				{
					case Brake.Brake_Status.Measuring_Rolling_Resistance:
						if (!StopwatchBrakeProcess.IsRunning)
						{
							// The first sample in this phase only starts the timer and the title.
							// The average taken once ROLLING_RESISTANCE_TIME has passed covers
							// every sample in the lists, including this one.
							StopwatchBrakeProcess.Restart();
							TitleMessage(Titles.Measuring_Rolling_Resistance);
						}
						else if (StopwatchBrakeProcess.Elapsed.TotalSeconds >= SETTINGS.CURRENT.ROLLING_RESISTANCE_TIME)
						{
							// Rolling resistance is the mean force with the brake released.
							if (BRAKE.Test_Side != Brake.Test_Sides.RIGHT) BRAKE.Rolling_Resistance_Left = BRAKE.Left_Force_Points.Average();
							if (BRAKE.Test_Side != Brake.Test_Sides.LEFT) BRAKE.Rolling_Resistance_Right = BRAKE.Right_Force_Points.Average();
							BRAKE.Rolling_Resistance_Done = true;
							// Reset leaves the stopwatch stopped. The brake phase restarts it only
							// when the minimum force is first reached, so the hold time is counted
							// from that moment.
							BRAKE.BrakeTestStatus = Brake.Brake_Status.Measuring_Brake;
							StopwatchBrakeProcess.Reset();
							TitleMessage(Titles.Increase_Brake);
						}
						break;

					case Brake.Brake_Status.Measuring_Brake:
						// The weaker of the measured sides has to reach the minimum force.
						double force = (BRAKE.Test_Side == Brake.Test_Sides.LEFT) ? left : (BRAKE.Test_Side == Brake.Test_Sides.RIGHT) ? right : Math.Min(left, right);

						// The setting is in N and the forces in kN, so a MINIMUM_BRAKE_FORCE of
						// 2000 gives 2.0 kN. With left 2.4 and right 1.9 on a BOTH test, the force
						// is 1.9 and the brake is still below the threshold.
						if (force >= SETTINGS.CURRENT.MINIMUM_BRAKE_FORCE / 1000d)
						{
							// Above the threshold there are two steps: the first sample starts the
							// hold timer, and a later sample after MINIMUM_BRAKE_TIME seconds
							// marks the brake valid. After that, further samples above the
							// threshold change nothing.
							if (!BRAKE.Brake_Minimum_Force_Aproved)
							{
								BRAKE.Brake_Minimum_Force_Aproved = true;
								StopwatchBrakeProcess.Restart();
								TitleMessage(Titles.Hold_Brake);
							}
							else if (!BRAKE.Brake_Minimum_Time_Aproved && StopwatchBrakeProcess.Elapsed.TotalSeconds >= SETTINGS.CURRENT.MINIMUM_BRAKE_TIME)
							{
								// Brake_Is_Valid is the only flag Brake_End checks before storing
								// results.
								BRAKE.Brake_Minimum_Time_Aproved = true;
								BRAKE.Brake_Is_Valid = true;
								TitleMessage(Titles.Decrease_Brake);
							}
						}
						else if (BRAKE.Brake_Minimum_Time_Aproved)
						{
							// The brake was held long enough and is now released: the test ends.
							BRAKE.BrakeTestStatus = Brake.Brake_Status.Finished;
							// Ended once this sample is shown, so the live display does not overwrite the maximum values.
							new Handler(Looper.MainLooper).Post(Brake_End);
						}
						else if (BRAKE.Brake_Minimum_Force_Aproved)
						{
							// Released before the minimum time: the brake has to be applied again.
							BRAKE.Brake_Minimum_Force_Aproved = false;
							// Dropping below the threshold before validation clears the force flag
							// and stops the timer, so the next rise starts a fresh hold time.
							// Below the threshold with no flag set, samples are simply waited
							// through.
							StopwatchBrakeProcess.Reset();
							TitleMessage(Titles.Increase_Brake);
						}
						break;

					case Brake.Brake_Status.Measuring_Ovality:
						// StopwatchOvality is restarted by StartOvality, so this time counts from
						// the start of the ovality test, not from the brake phase.
						double time = StopwatchOvality.Elapsed.TotalSeconds;

						// Samples in the preparation time are ignored entirely, neither kept nor
						// used for the live values.
						if (time < SETTINGS.CURRENT.OVALITY_PREPARATION_TIME)
							break;

						if (time < SETTINGS.CURRENT.OVALITY_PREPARATION_TIME + SETTINGS.CURRENT.OVALITY_TIME)
						{
							// The title is set on each sample until either list holds its first
							// in-window point, because the check comes before the add.
							if (BRAKE.Ovalisation_Left.Count == 0 && BRAKE.Ovalisation_Right.Count == 0) TitleMessage(Titles.Measuring_Ovality);
							// Only samples inside the force window count for ovality.
							double min = SETTINGS.CURRENT.OVALITY_LIGHT_VEHICLE_MINIMUM_FORCE / 1000d;
							double max = SETTINGS.CURRENT.OVALITY_LIGHT_VEHICLE_MAXIMUM_FORCE / 1000d;
							// Only forces inside the window from the minimum to the maximum force,
							// both inclusive, are kept. Both sides are kept whatever the test side
							// is.
							if (left >= min && left <= max) BRAKE.Ovalisation_Left.Add(left);
							if (right >= min && right <= max) BRAKE.Ovalisation_Right.Add(right);
							// The live percentages are recomputed from the whole list on every
							// sample for Display_Ovality_Values.
							OvalistaionLeft = Ovality(BRAKE.Ovalisation_Left);
							OvalistaionRight = Ovality(BRAKE.Ovalisation_Right);
						}
						else
						{
							// When the window closes, only the tested sides get a result. An
							// untested side keeps the value BRAKE already holds.
							if (BRAKE.Test_Side != Brake.Test_Sides.RIGHT) BRAKE.Ovalisation_Left_Result = Ovality(BRAKE.Ovalisation_Left);
							if (BRAKE.Test_Side != Brake.Test_Sides.LEFT) BRAKE.Ovalisation_Right_Result = Ovality(BRAKE.Ovalisation_Right);
							BRAKE.Ovalisation_Done = true;
							BRAKE.OvalisationStatus = Brake.OVALISATION_STATUS.Finished;
							BRAKE.BrakeTestStatus = Brake.Brake_Status.Finished;
							// Ended once this sample is shown, so the live display does not overwrite the maximum values.
							new Handler(Looper.MainLooper).Post(Brake_End);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Ovalidad en %: variación de la fuerza sobre su máximo, (max - min) / max * 100.
		/// </summary>
		private double Ovality(List<double> points)
		{
			// An empty list or a non-positive maximum gives 0 and avoids dividing by zero. For
			// example, points 2.0, 1.8 and 1.9 give (2.0 - 1.8) / 2.0 * 100 = 10.
			if (points.Count == 0 || points.Max() <= 0) return 0;
			return (points.Max() - points.Min()) / points.Max() * 100;
		}

		/// <summary>
		/// Comienza la medida de ovalidad con el freno aplicado.
		/// </summary>
		private void StartOvality()
		{
			try
			{
				// Switching the status first makes the next sample go to the ovality branch of
				// Brake_Process and to Display_Ovality_Values.
				BRAKE.BrakeTestStatus = Brake.Brake_Status.Measuring_Ovality;
				BRAKE.OvalisationStatus = Brake.OVALISATION_STATUS.Testing;
				// The lists and live values are cleared so a repeated ovality test does not mix in
				// points from the previous one.
				BRAKE.Ovalisation_Left.Clear();
				BRAKE.Ovalisation_Right.Clear();
				OvalistaionLeft = 0;
				OvalistaionRight = 0;
				// Restarting the stopwatch starts the preparation time from this call.
				StopwatchOvality.Restart();
				TitleMessage(Titles.Progresive_Brake);
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Muestra los máximos del frenado en las brujulas y el desequilibrio entre ellos.
		/// </summary>
		private void Display_Brake_Maximum_Values()
		{
			try
			{
				// The peaks are taken over every sample of the brake, including the rolling
				// resistance samples. Empty lists give 0.
				double left = BRAKE.Left_Force_Points.Count > 0 ? BRAKE.Left_Force_Points.Max() : 0;
				double right = BRAKE.Right_Force_Points.Count > 0 ? BRAKE.Right_Force_Points.Max() : 0;

				switch (BRAKE.Test_Side)
				{
					case Brake.Test_Sides.LEFT:
						// A LEFT test shows no right side, so its peak is zeroed.
						right = 0;
						break;
					case Brake.Test_Sides.RIGHT:
						// As in Display_Brake_Values, the left side is the stored result of the axle.
						left = (BRAKE.BrakeType == Brake.Brake_Type.Service) ? RESULTS.Axles[CurrentAxle].Service_Left : RESULTS.Axles[CurrentAxle].Parking_Left;
						break;
				}

				// After an ovality test the gauges are put back on a force scale. The peaks passed
				// in are clipped to 10 by Set_Brake_Scale.
				if (CurrentScale == Scales.Ovality) Set_Brake_Scale(Scales._40, left, right);
				// A negative stored left value, which the results screen treats as not measured,
				// is shown blank. Its gauge value is raised to 0 on the next lines.
				LeftBrakeValue.Text = (BRAKE.Test_Side == Brake.Test_Sides.RIGHT && left < 0) ? "" : UTILS.DoubleToString(left, 2);
				RightBrakeValue.Text = (BRAKE.Test_Side == Brake.Test_Sides.LEFT) ? "" : UTILS.DoubleToString(right, 2);
				Left_Brake_Gauge.Value = Math.Max(left, 0);
				Right_Brake_Gauge.Value = right;

				// The imbalance is kept in BRAKE from the same left and right values that are
				// displayed.
				BRAKE.Imabalance = BRAKETESTER.Calculate_Imbalance(left, right);
				// The difference gauge only shows a value when both sides are positive. Otherwise
				// it reads 0.
				Difference_Brake_Gauge.Value = (left > 0 && right > 0) ? BRAKETESTER.Imbalance_To_Display_In_Gauge : 0;
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Evento generado al terminar un frenado, con buenos datos o no, si no invalidos
		/// </summary>
		private void Brake_End()
		{
			try
			{
				// However it ended (e.g. by Stop), the brake no longer counts as measuring.
				BRAKE.BrakeTestStatus = Brake.Brake_Status.Finished;
				// The selection buttons come back so another brake can be chosen.
				Braketest_Buttons_Layout.Visibility = ViewStates.Gone;
				Brake_Selection_Buttons_Layout.Visibility = ViewStates.Visible;
				BRAKETESTER.Disable_Braketester_Process();

				//Reiniciamos el temporizador
				TimerDisplayResults.Start();
				StopwatchBrakeProcess.Reset();

				// The peaks are drawn after this sample's live values. This is why Brake_Process
				// posts Brake_End instead of calling it directly.
				Display_Brake_Maximum_Values();

				if (BRAKE.Brake_Is_Valid)
				{
					TitleMessage(Titles.Brake_Done);
					// Register_Brake must run before Control_Brake_Buttons_Color, which reads the
					// results it stores. An invalid brake leaves RESULTS unchanged.
					Register_Brake();
					Control_Brake_Buttons_Color();
				}
				else
				{
					TitleMessage(Titles.Invalid_Brake);
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Registramos el resultado del frenado
		/// </summary>
		private void Register_Brake()
		{
			try
			{
				// Results go to RESULTS.Axles[CurrentAxle]. Each stored point list is cleared
				// before it is refilled, so it holds only this brake's samples.
				switch (BRAKE.BrakeType)
				{
					case Brake.Brake_Type.Service:
						switch (BRAKE.Test_Side)
						{
							case Brake.Test_Sides.BOTH:
								RESULTS.Axles[CurrentAxle].Rolling_Resistance_Left = BRAKE.Rolling_Resistance_Left;
								RESULTS.Axles[CurrentAxle].Rolling_Resistance_Right = BRAKE.Rolling_Resistance_Right;
								RESULTS.Axles[CurrentAxle].Ovalisation_Left = BRAKE.Ovalisation_Left_Result;
								RESULTS.Axles[CurrentAxle].Ovalisation_Right = BRAKE.Ovalisation_Right_Result;
								// Max() throws on an empty list. Here the lists hold at least the
								// samples that made the brake valid.
								RESULTS.Axles[CurrentAxle].Service_Left = BRAKE.Left_Force_Points.Max();
								RESULTS.Axles[CurrentAxle].Service_Right = BRAKE.Right_Force_Points.Max();
								RESULTS.Axles[CurrentAxle].Service_Done = true;
								RESULTS.Axles[CurrentAxle].ServiceLeftBrakePoints.Clear();
								foreach (double pr in BRAKE.Left_Force_Points) RESULTS.Axles[CurrentAxle].ServiceLeftBrakePoints.Add(pr);
								RESULTS.Axles[CurrentAxle].ServiceRightBrakePoints.Clear();
								foreach (double pr in BRAKE.Right_Force_Points) RESULTS.Axles[CurrentAxle].ServiceRightBrakePoints.Add(pr);
								break;
							// A LEFT-only service brake stores the left side without setting
							// Service_Done. A RIGHT-only brake sets it, like BOTH.
							case Brake.Test_Sides.LEFT:
								RESULTS.Axles[CurrentAxle].Rolling_Resistance_Left = BRAKE.Rolling_Resistance_Left;
								RESULTS.Axles[CurrentAxle].Ovalisation_Left = BRAKE.Ovalisation_Left_Result;
								RESULTS.Axles[CurrentAxle].Service_Left = BRAKE.Left_Force_Points.Max();
								RESULTS.Axles[CurrentAxle].ServiceLeftBrakePoints.Clear();
								foreach (double pr in BRAKE.Left_Force_Points) RESULTS.Axles[CurrentAxle].ServiceLeftBrakePoints.Add(pr);
								break;
							case Brake.Test_Sides.RIGHT:
								RESULTS.Axles[CurrentAxle].Rolling_Resistance_Right = BRAKE.Rolling_Resistance_Right;
								RESULTS.Axles[CurrentAxle].Ovalisation_Right = BRAKE.Ovalisation_Right_Result;
								RESULTS.Axles[CurrentAxle].Service_Right = BRAKE.Right_Force_Points.Max();
								RESULTS.Axles[CurrentAxle].Service_Done = true;
								RESULTS.Axles[CurrentAxle].ServiceRightBrakePoints.Clear();
								foreach (double pr in BRAKE.Right_Force_Points) RESULTS.Axles[CurrentAxle].ServiceRightBrakePoints.Add(pr);
								break;
						}
						break;
					// Parking brakes store only peak forces and samples. Rolling resistance and
					// ovality are left as they were.
					case Brake.Brake_Type.Parking:
						switch (BRAKE.Test_Side)
						{
							case Brake.Test_Sides.BOTH:
								RESULTS.Axles[CurrentAxle].Parking_Left = BRAKE.Left_Force_Points.Max();
								RESULTS.Axles[CurrentAxle].Parking_Right = BRAKE.Right_Force_Points.Max();
								RESULTS.Axles[CurrentAxle].Parking_Done = true;
								RESULTS.Axles[CurrentAxle].ParkingLeftBrakePoints.Clear();
								foreach (double pr in BRAKE.Left_Force_Points) RESULTS.Axles[CurrentAxle].ParkingLeftBrakePoints.Add(pr);
								RESULTS.Axles[CurrentAxle].ParkingRightBrakePoints.Clear();
								foreach (double pr in BRAKE.Right_Force_Points) RESULTS.Axles[CurrentAxle].ParkingRightBrakePoints.Add(pr);
								break;
							case Brake.Test_Sides.LEFT:
								RESULTS.Axles[CurrentAxle].Parking_Left = BRAKE.Left_Force_Points.Max();
								RESULTS.Axles[CurrentAxle].ParkingLeftBrakePoints.Clear();
								foreach (double pr in BRAKE.Left_Force_Points) RESULTS.Axles[CurrentAxle].ParkingLeftBrakePoints.Add(pr);
								break;
							case Brake.Test_Sides.RIGHT:
								RESULTS.Axles[CurrentAxle].Parking_Right = BRAKE.Right_Force_Points.Max();
								RESULTS.Axles[CurrentAxle].Parking_Done = true;
								RESULTS.Axles[CurrentAxle].ParkingRightBrakePoints.Clear();
								foreach (double pr in BRAKE.Right_Force_Points) RESULTS.Axles[CurrentAxle].ParkingRightBrakePoints.Add(pr);
								break;
						}
						break;
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}
		
		/// <summary>
		/// Evento que detecta los cambios de estado del frenometro. Llega desde el hilo de la PAD.
		/// </summary>
		private void BraketesterController_BraketesterStatusChanged(BraketesterController.Braketester_Status status)
		{
			try
			{
				// The controller calls this from the PAD thread, so the screen work is queued onto
				// the UI thread.
				RunOnUiThread(() =>
				{
					BraketesterController_BraketesterStatusChanged_Actions(status);
				});
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		private void BraketesterController_BraketesterStatusChanged_Actions(BraketesterController.Braketester_Status status)
		{
			try
			{
				// Status changes are handled on the UI thread. Statuses not listed here are
				// ignored.
				switch (status)
				{
					case BraketesterController.Braketester_Status.Vehicle_In:
					case BraketesterController.Braketester_Status.Vehicle_In_Waiting_Start:
						// Only Main opens the brake screen, so the repeated Waiting_Start of every
						// frame does not reset a brake screen already open.
						if (CurrentScreen == Screens.Main)
						{
							// The brake test screen opens with a prompt to choose which test to
							// run.
							ScreenControl(Screens.BrakeTest);
							TitleMessage(Titles.Select_Test_To_Do);
						}
						break;
					case BraketesterController.Braketester_Status.Waiting_vehicle:
						// Main is shown again too, so its title replaces an emergency stop message.
						if (CurrentScreen == Screens.BrakeTest || CurrentScreen == Screens.Main) { ScreenControl(Screens.Main); }
						break;
					// A test that ends this way stays valid only if the brake already passed the
					// hold time in Brake_Process.
					case BraketesterController.Braketester_Status.Test_End:
						// The rollers stopped or the vehicle left while measuring.
						if (Brake_Is_Measuring()) { Brake_End(); }
						break;
					case BraketesterController.Braketester_Status.Emergency_Stop_Active:
						// The motors are stopped in every case, even when no brake is being
						// measured.
						BRAKETESTER.Stop_Brake_Tester_Motors();
						if (Brake_Is_Measuring())
						{
							// An emergency stop always invalidates a running brake, so Brake_End
							// stores nothing.
							BRAKE.Brake_Is_Valid = false;
							Brake_End();
						}
						TopBarMessage.Text = LANGUAGE.Get_Entrie(133);
						break;
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		private bool Brake_Is_Measuring()
		{
			// Any status other than None and Finished counts as measuring. That includes rolling
			// resistance, brake and ovality.
			return BRAKE.BrakeTestStatus != Brake.Brake_Status.None && BRAKE.BrakeTestStatus != Brake.Brake_Status.Finished;
		}

		/// <summary>
		/// Evento que detecta los cambios de estado de la conexion con la PAD (GPS)
		/// </summary>
		/// <param name="status"></param>
		private void BraketesterController_PADConnectionStatusChanged(PAD_Library.ConnectionStatus status)
		{
			try
			{
				switch (status)
				{
					case PAD_Library.ConnectionStatus.NotConnected:
					case PAD_Library.ConnectionStatus.AutoDisconnected:
					case PAD_Library.ConnectionStatus.Timeout:
						// The status is checked again against PAD.isConnected(), and the off icon
						// is shown only if the PAD still reports no connection.
						if (!PAD.isConnected())
						{
							// The two queued actions run in order on the UI thread: first the off
							// image, then making it visible.
							RunOnUiThread(() => {
								Main_Pad_Connection_Status.SetImageResource(Resource.Drawable.GPS_Bluetooth_Icon_Off);
							});
							RunOnUiThread(() => {
								Main_Pad_Connection_Status.Visibility = ViewStates.Visible;
							});
						}
						break;
					case PAD_Library.ConnectionStatus.Connecting:
						// While connecting, the icon keeps whatever state it had.
						break;
					case PAD_Library.ConnectionStatus.Connected:
						RunOnUiThread(() => {
							Main_Pad_Connection_Status.Visibility = ViewStates.Gone;
						});
						break;
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Evento que se genera al recibir valores del Braketester
		/// </summary>
		private void BraketesterController_BraketesterValuesReceived()
		{
			try
			{
				RunOnUiThread(() =>
				{
					BraketesterController_BraketesterValuesReceived_Actions();
				});
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		} 

		private void BraketesterController_BraketesterValuesReceived_Actions()
		{
			try
			{
				// The controller status at the moment the sample is handled decides what the
				// sample is used for.
				switch (BRAKETESTER.BRAKETESTER_STATUS)
				{
					case BraketesterController.Braketester_Status.Test_Started:

						// Each sample is appended before Brake_Process, which reads the last point
						// of each list.
						BRAKE.Left_Force_Points.Add(BRAKETESTER_VALUES.Left_Force);
						BRAKE.Right_Force_Points.Add(BRAKETESTER_VALUES.Right_Force);

						Brake_Process();

						// The display follows the status after Brake_Process. A sample that
						// finishes the brake is still drawn live, and the peaks are drawn later by
						// Brake_End.
						if (BRAKE.BrakeTestStatus == Brake.Brake_Status.Measuring_Ovality)
						{
							Display_Ovality_Values();
						}
						else
						{
							Display_Brake_Values();
						}

						
						break;
					case BraketesterController.Braketester_Status.Calibrating:
						// During calibration the raw forces are shown with no decimals and the
						// input voltages with two. The voltage channels are chosen by the
						// settings.
						txtCalibrationLeftForceValue.Text = UTILS.DoubleToString(BRAKETESTER_VALUES.Left_Force, 0);
						txtCalibrationRightForceValue.Text = UTILS.DoubleToString(BRAKETESTER_VALUES.Right_Force, 0);
						txtCalibrationLeftVoltsValue.Text = UTILS.DoubleToString(PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.BRAKE_TESTER_LEFT_FORCE_CHANNEL], 2);
						txtCalibrationRightVoltsValue.Text = UTILS.DoubleToString(PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_FORCE_CHANNEL], 2);

						string stringCounter = "";
						// The counter setting picks one of the four PAD counters. Any other value
						// leaves the left counter text empty.
						switch (SETTINGS.CURRENT.BRAKE_TESTER_LEFT_COUNTER)
						{
							case 0:
								stringCounter = PAD_VALUES.Counter0.ToString();
								break;
							case 1:
								stringCounter = PAD_VALUES.Counter1.ToString();
								break;
							case 2:
								stringCounter = PAD_VALUES.Counter2.ToString();
								break;
							case 3:
								stringCounter = PAD_VALUES.Counter3.ToString();
								break;
						}
						txtCalibrationLeftCounter.Text = stringCounter;

						switch (SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_COUNTER)
						{
							case 0:
								stringCounter = PAD_VALUES.Counter0.ToString();
								break;
							case 1:
								stringCounter = PAD_VALUES.Counter1.ToString();
								break;
							case 2:
								stringCounter = PAD_VALUES.Counter2.ToString();
								break;
							case 3:
								stringCounter = PAD_VALUES.Counter3.ToString();
								break;
						}
						txtCalibrationRightCounter.Text = stringCounter;
						break;
					case BraketesterController.Braketester_Status.Waiting_vehicle:
						break;
					case BraketesterController.Braketester_Status.Vehicle_In:
						break;
					case BraketesterController.Braketester_Status.Vehicle_In_Waiting_Start:
						break;
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Metodo que muestra en pantalla los valores del braketester en las barras y brujulas
		/// </summary>
		private void Display_Brake_Values()
		{
			try
			{
				// The side being tested decides which live values are drawn and which peak bars
				// are raised.
				switch (BRAKE.Test_Side)
				{
					case Brake.Test_Sides.BOTH:
						LeftBrakeValue.Text = UTILS.DoubleToString(BRAKETESTER_VALUES.Left_Force, 2);
						RightBrakeValue.Text = UTILS.DoubleToString(BRAKETESTER_VALUES.Right_Force, 2);

						// A four-character reading such as 1.25 gets two leading spaces, making it
						// six characters long.
						if (LeftBrakeValue.Text.Length == 4) LeftBrakeValue.Text = "  " + LeftBrakeValue.Text;
						if (RightBrakeValue.Text.Length == 4) RightBrakeValue.Text = "  " + RightBrakeValue.Text;

						Left_Brake_Gauge.Value = BRAKETESTER_VALUES.Left_Force;
						Right_Brake_Gauge.Value = BRAKETESTER_VALUES.Right_Force;
						Difference_Brake_Gauge.Value = BRAKETESTER.Imbalance_To_Display_In_Gauge;

						// The peak band is raised whenever the live force goes above it, so
						// Ranges[0] tracks the highest force seen since the last scale change.
						if (Left_Brake_Gauge.Ranges[0].EndValue < BRAKETESTER_VALUES.Left_Force)
						{
							Left_Brake_Gauge.Ranges[0].EndValue = BRAKETESTER_VALUES.Left_Force;
							Left_Brake_Gauge.Ranges[1].StartValue = BRAKETESTER_VALUES.Left_Force;
						}

						if (Right_Brake_Gauge.Ranges[0].EndValue < BRAKETESTER_VALUES.Right_Force)
						{
							Right_Brake_Gauge.Ranges[0].EndValue = BRAKETESTER_VALUES.Right_Force;
							Right_Brake_Gauge.Ranges[1].StartValue = BRAKETESTER_VALUES.Right_Force;
						}
						break;
					case Brake.Test_Sides.LEFT:
						LeftBrakeValue.Text = UTILS.DoubleToString(BRAKETESTER_VALUES.Left_Force, 2);
						Left_Brake_Gauge.Value = BRAKETESTER_VALUES.Left_Force;
						if (Left_Brake_Gauge.Ranges[0].EndValue < BRAKETESTER_VALUES.Left_Force)
						{
							Left_Brake_Gauge.Ranges[0].EndValue = BRAKETESTER_VALUES.Left_Force;
							Left_Brake_Gauge.Ranges[1].StartValue = BRAKETESTER_VALUES.Left_Force;
						}
						break;
					case Brake.Test_Sides.RIGHT:
						double Side_Force_Value = 0;
						switch (BRAKE.BrakeType)
						{
							case Brake.Brake_Type.Service:
								// On a RIGHT test the left side is the stored axle result. It
								// overwrites BRAKETESTER_VALUES.Left_Force, so the left gauge
								// shows the earlier left brake while the right one is measured.
								BRAKETESTER_VALUES.Left_Force = Side_Force_Value = RESULTS.Axles[CurrentAxle].Service_Left;
								break;
							case Brake.Brake_Type.Parking:
								BRAKETESTER_VALUES.Left_Force = Side_Force_Value = RESULTS.Axles[CurrentAxle].Parking_Left;
								break;
						}
						// The imbalance uses the stored left value and the live right force, and
						// it is computed before the difference gauge reads
						// Imbalance_To_Display_In_Gauge.
						BRAKETESTER.Calculate_Imbalance(Side_Force_Value, BRAKETESTER_VALUES.Right_Force);

						LeftBrakeValue.Text = UTILS.DoubleToString(Side_Force_Value, 2);
						RightBrakeValue.Text = UTILS.DoubleToString(BRAKETESTER_VALUES.Right_Force, 2);
						Left_Brake_Gauge.Value = Side_Force_Value;
						Right_Brake_Gauge.Value = BRAKETESTER_VALUES.Right_Force;
						Difference_Brake_Gauge.Value = BRAKETESTER.Imbalance_To_Display_In_Gauge;

						if (Right_Brake_Gauge.Ranges[0].EndValue < BRAKETESTER_VALUES.Right_Force)
						{
							Right_Brake_Gauge.Ranges[0].EndValue = BRAKETESTER_VALUES.Right_Force;
							Right_Brake_Gauge.Ranges[1].StartValue = BRAKETESTER_VALUES.Right_Force;
						}
						break;
				}

				// Scales._3 is the smallest scale; the step up only happens from
				// that scale, and only when either live force reaches 2.99, just under the top of
				// the 3-unit scale. The new scale keeps the peak bars by passing the maxima
				// collected so far, which Set_Brake_Scale clips to the new maximum of 10.
				if (CurrentScale == Scales._3)
				{
					if (BRAKETESTER_VALUES.Left_Force >= 2.99 || BRAKETESTER_VALUES.Right_Force >= 2.99)
					{
						Set_Brake_Scale(
							Scales._40,
							BRAKE.Left_Force_Points.Max(),
							BRAKE.Right_Force_Points.Max()
						);
					}
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		private void Display_Ovality_Values()
		{
			try
			{
				// The ovality scale is set only once, on the first ovality sample, which also
				// hides the difference gauge.
				if (CurrentScale != Scales.Ovality) Set_Brake_Scale(Scales.Ovality);
				switch (BRAKE.Test_Side)
				{
					case Brake.Test_Sides.BOTH:
						Left_Brake_Gauge.Value = OvalistaionLeft;
						Right_Brake_Gauge.Value = OvalistaionRight;

						// Ovality percentages are shown with one decimal. An untested side shows a
						// blank text and a zero gauge.
						LeftBrakeValue.Text = UTILS.DoubleToString(OvalistaionLeft, 1);
						RightBrakeValue.Text = UTILS.DoubleToString(OvalistaionRight, 1);
						break;
					case Brake.Test_Sides.LEFT:
						Left_Brake_Gauge.Value = OvalistaionLeft;
						Right_Brake_Gauge.Value = 0;

						LeftBrakeValue.Text = UTILS.DoubleToString(OvalistaionLeft, 1);
						RightBrakeValue.Text = "";
						break;
					case Brake.Test_Sides.RIGHT:
						Left_Brake_Gauge.Value = 0;
						Right_Brake_Gauge.Value = OvalistaionRight;

						LeftBrakeValue.Text = "";
						RightBrakeValue.Text = UTILS.DoubleToString(OvalistaionRight, 1);
						break;
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		/// <summary>
		/// Rellena la tabla de resultados de frenado, y su copia del informe, con los ejes guardados.
		/// Valores no medidos (-1) quedan en blanco.
		/// </summary>
		private void Update_Braketest_Results_Screen()
		{
			try
			{
				// Axles[0] is taken as the front axle and Axles[1] as the rear axle. The parking
				// results come from the rear axle.
				Results.AXLE front = RESULTS.Axles[0];
				Results.AXLE rear = RESULTS.Axles[1];
				// The parking efficiency is measured against the whole vehicle weight, the sum of
				// both axle weights.
				double vehicleWeight = Axle_Weight(front) + Axle_Weight(rear);

				// The order of these values must match the table and report arrays index for
				// index. All three arrays hold 22 entries.
				string[] values =
				{
					Result_Text(front.Rolling_Resistance_Left, 2), Result_Text(front.Rolling_Resistance_Right, 2),
					Result_Text(rear.Rolling_Resistance_Left, 2), Result_Text(rear.Rolling_Resistance_Right, 2),
					// The parking brake is tested on the rear axle, so its rolling resistance is the rear one.
					rear.Parking_Done ? Result_Text(rear.Rolling_Resistance_Left, 2) : "", rear.Parking_Done ? Result_Text(rear.Rolling_Resistance_Right, 2) : "",
					Result_Text(front.Service_Left, 2), Result_Text(front.Service_Right, 2),
					Result_Text(rear.Service_Left, 2), Result_Text(rear.Service_Right, 2),
					Result_Text(rear.Parking_Left, 2), Result_Text(rear.Parking_Right, 2),
					Imbalance_Text(front.Service_Left, front.Service_Right),
					Imbalance_Text(rear.Service_Left, rear.Service_Right),
					Imbalance_Text(rear.Parking_Left, rear.Parking_Right),
					Result_Text(front.Ovalisation_Left, 0), Result_Text(front.Ovalisation_Right, 0),
					Result_Text(rear.Ovalisation_Left, 0), Result_Text(rear.Ovalisation_Right, 0),
					Efficiency_Text(front.Service_Left, front.Service_Right, Axle_Weight(front)),
					Efficiency_Text(rear.Service_Left, rear.Service_Right, Axle_Weight(rear)),
					Efficiency_Text(rear.Parking_Left, rear.Parking_Right, vehicleWeight),
				};

				TextView[] table =
				{
					ResultsRollingResistanceFrontLeft, ResultsRollingResistanceFrontRight, ResultsRollingResistanceRearLeft, ResultsRollingResistanceRearRight,
					ResultsRollingResistanceParkingLeft, ResultsRollingResistanceParkingRight, ResultsMaximumForceFrontLeft, ResultsMaximumForceFrontRight,
					ResultsMaximumForceRearLeft, ResultsMaximumForceRearRight, ResultsMaximumForceParkingLeft, ResultsMaximumForceParkingRight,
					ResultsImbalanceFront, ResultsImbalanceRear, ResultsImbalanceParking, ResultsOvalityFrontLeft, ResultsOvalityFrontRight,
					ResultsOvalityRearLeft, ResultsOvalityRearRight, ResultsBrakeEfficiencyFront, ResultsBrakeEfficiencyRear, ResultsBrakeEfficiencyParking,
				};

				TextView[] report =
				{
					Report_ResultsRollingResistanceFrontLeft, Report_ResultsRollingResistanceFrontRight, Report_ResultsRollingResistanceRearLeft, Report_ResultsRollingResistanceRearRight,
					Report_ResultsRollingResistanceParkingLeft, Report_ResultsRollingResistanceParkingRight, Report_ResultsMaximumForceFrontLeft, Report_ResultsMaximumForceFrontRight,
					Report_ResultsMaximumForceRearLeft, Report_ResultsMaximumForceRearRight, Report_ResultsMaximumForceParkingLeft, Report_ResultsMaximumForceParkingRight,
					Report_ResultsImbalanceFront, Report_ResultsImbalanceRear, Report_ResultsImbalanceParking, Report_ResultsOvalityFrontLeft, Report_ResultsOvalityFrontRight,
					Report_ResultsOvalityRearLeft, Report_ResultsOvalityRearRight, Report_ResultsBrakeEfficiencyFront, Report_ResultsBrakeEfficiencyRear, Report_ResultsBrakeEfficiencyParking,
				};

				// Each value is written to the on-screen table and to its copy in the report.
				for (int i = 0; i < values.Length; i++)
				{
					table[i].Text = values[i];
					report[i].Text = values[i];
				}
			}
			catch (Exception ex)
			{
				DEBUG.Exception(ex);
			}
		}

		private string Result_Text(double value, int decimals)
		{
			// Negative values are shown blank. Zero is shown as a number.
			return (value < 0) ? "" : UTILS.DoubleToString(value, decimals);
		}

		private string Imbalance_Text(double left, double right)
		{
			// The imbalance is shown with no decimals and only when both sides have a stored
			// value.
			return (left < 0 || right < 0) ? "" : UTILS.DoubleToString(BRAKETESTER.Calculate_Imbalance(left, right), 0);
		}

		/// <summary>
		/// Eficacia en %: fuerza de frenado (kN) sobre el peso (kg) por g.
		/// </summary>
		private string Efficiency_Text(double left, double right, double weight)
		{
			// A missing force or a weight of zero or less gives a blank cell instead of a division
			// by zero.
			if (left < 0 || right < 0 || weight <= 0) return "";
			// For example, 3.0 + 3.0 kN on a 1000 kg axle gives 6000 / 9810 * 100, about 61.2,
			// shown as 61.
			return UTILS.DoubleToString((left + right) * 1000 / (weight * 9.81) * 100, 0);
		}

		/// <summary>
		/// Peso del eje en kg: el guardado en el eje o, si no hay, el pesado en la suspensión.
		/// </summary>
		private double Axle_Weight(Results.AXLE axle)
		{
			// A stored weight is used only when it is positive.
			if (axle.Weight > 0) return axle.Weight;
			// Negative suspension weights count as 0. For example, 420 and -1 give 420 kg.
			return Math.Max(axle.SuspensionLeftWeight, 0) + Math.Max(axle.SuspensionRightWeight, 0);
		}
	}
}
