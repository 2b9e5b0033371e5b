using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Dortetia.DexterLib.Listeners.Single;
using Brarano.Classes;


namespace Brarano
{
	// The brake test's own methods that no shipped file held: the tester status handler, the start
	// of the motors, the brake process fed by each force sample, ovality, and the result screens.
	public partial class MainActivity : AppCompatActivity, IPermissionListener
	{
		/// <summary>
		/// Evento que detecta los cambios de estado del frenometro. Llega desde el hilo de la PAD.
		/// </summary>
		private void BraketesterController_BraketesterStatusChanged(BraketesterController.Braketester_Status status)
		{
			try
			{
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
				switch (status)
				{
					case BraketesterController.Braketester_Status.Vehicle_In:
					case BraketesterController.Braketester_Status.Vehicle_In_Waiting_Start:
						// Only Main opens the brake screen, so the repeated Waiting_Start of every
						// frame does not reset a brake screen already open.
						if (CurrentScreen == Screens.Main)
						{
							ScreenControl(Screens.BrakeTest);
							TitleMessage(Titles.Select_Test_To_Do);
						}
						break;
					case BraketesterController.Braketester_Status.Waiting_vehicle:
						if (CurrentScreen == Screens.BrakeTest) { ScreenControl(Screens.Main); }
						break;
					case BraketesterController.Braketester_Status.Test_End:
						// The rollers stopped or the vehicle left while measuring.
						if (Brake_Is_Measuring()) { Brake_End(); }
						break;
					case BraketesterController.Braketester_Status.Emergency_Stop_Active:
						BRAKETESTER.Stop_Brake_Tester_Motors();
						if (Brake_Is_Measuring())
						{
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
			return BRAKE.BrakeTestStatus != Brake.Brake_Status.None && BRAKE.BrakeTestStatus != Brake.Brake_Status.Finished;
		}

		/// <summary>
		/// Arranca los motores del lado seleccionado y prepara el proceso de frenado.
		/// </summary>
		private void Start_Braketester(bool Started_By_User)
		{
			try
			{
				BraketesterController.Test_Side side = BraketesterController.Test_Side.Both;
				switch (TestSideSelected)
				{
					case Brake.Test_Sides.LEFT: side = BraketesterController.Test_Side.Left_4x4; break;
					case Brake.Test_Sides.RIGHT: side = BraketesterController.Test_Side.Right_4x4; break;
				}

				if (BRAKETESTER.Start_Brake_Tester_Motors(side, Started_By_User))
				{
					Brake_Selection_Buttons_Layout.Visibility = ViewStates.Gone;
					Braketest_Buttons_Layout.Visibility = ViewStates.Visible;
					TitleMessage(Titles.Starting_Motors);
					// The rolling resistance time is counted from the first force sample.
					StopwatchBrakeProcess.Reset();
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
				double left = BRAKE.Left_Force_Points.Last();
				double right = BRAKE.Right_Force_Points.Last();

				switch (BRAKE.BrakeTestStatus)
				{
					case Brake.Brake_Status.Measuring_Rolling_Resistance:
						if (!StopwatchBrakeProcess.IsRunning)
						{
							StopwatchBrakeProcess.Restart();
							TitleMessage(Titles.Measuring_Rolling_Resistance);
						}
						else if (StopwatchBrakeProcess.Elapsed.TotalSeconds >= SETTINGS.CURRENT.ROLLING_RESISTANCE_TIME)
						{
							// Rolling resistance is the mean force with the brake released.
							if (BRAKE.Test_Side != Brake.Test_Sides.RIGHT) BRAKE.Rolling_Resistance_Left = BRAKE.Left_Force_Points.Average();
							if (BRAKE.Test_Side != Brake.Test_Sides.LEFT) BRAKE.Rolling_Resistance_Right = BRAKE.Right_Force_Points.Average();
							BRAKE.Rolling_Resistance_Done = true;
							BRAKE.BrakeTestStatus = Brake.Brake_Status.Measuring_Brake;
							StopwatchBrakeProcess.Reset();
							TitleMessage(Titles.Increase_Brake);
						}
						break;

					case Brake.Brake_Status.Measuring_Brake:
						// The weaker of the measured sides has to reach the minimum force.
						double force = (BRAKE.Test_Side == Brake.Test_Sides.LEFT) ? left : (BRAKE.Test_Side == Brake.Test_Sides.RIGHT) ? right : Math.Min(left, right);

						if (force >= SETTINGS.CURRENT.MINIMUM_BRAKE_FORCE / 1000d)
						{
							if (!BRAKE.Brake_Minimum_Force_Aproved)
							{
								BRAKE.Brake_Minimum_Force_Aproved = true;
								StopwatchBrakeProcess.Restart();
								TitleMessage(Titles.Hold_Brake);
							}
							else if (!BRAKE.Brake_Minimum_Time_Aproved && StopwatchBrakeProcess.Elapsed.TotalSeconds >= SETTINGS.CURRENT.MINIMUM_BRAKE_TIME)
							{
								BRAKE.Brake_Minimum_Time_Aproved = true;
								BRAKE.Brake_Is_Valid = true;
								TitleMessage(Titles.Decrease_Brake);
							}
						}
						else if (BRAKE.Brake_Minimum_Time_Aproved)
						{
							// The brake was held long enough and is now released: the test ends.
							BRAKE.BrakeTestStatus = Brake.Brake_Status.Finished;
							Brake_End();
						}
						else if (BRAKE.Brake_Minimum_Force_Aproved)
						{
							// Released before the minimum time: the brake has to be applied again.
							BRAKE.Brake_Minimum_Force_Aproved = false;
							StopwatchBrakeProcess.Reset();
							TitleMessage(Titles.Increase_Brake);
						}
						break;

					case Brake.Brake_Status.Measuring_Ovality:
						double time = StopwatchOvality.Elapsed.TotalSeconds;

						if (time < SETTINGS.CURRENT.OVALITY_PREPARATION_TIME)
							break;

						if (time < SETTINGS.CURRENT.OVALITY_PREPARATION_TIME + SETTINGS.CURRENT.OVALITY_TIME)
						{
							if (BRAKE.Ovalisation_Left.Count == 0 && BRAKE.Ovalisation_Right.Count == 0) TitleMessage(Titles.Measuring_Ovality);
							// Only samples inside the force window count for ovality.
							double min = SETTINGS.CURRENT.OVALITY_LIGHT_VEHICLE_MINIMUM_FORCE / 1000d;
							double max = SETTINGS.CURRENT.OVALITY_LIGHT_VEHICLE_MAXIMUM_FORCE / 1000d;
							if (left >= min && left <= max) BRAKE.Ovalisation_Left.Add(left);
							if (right >= min && right <= max) BRAKE.Ovalisation_Right.Add(right);
							OvalistaionLeft = Ovality(BRAKE.Ovalisation_Left);
							OvalistaionRight = Ovality(BRAKE.Ovalisation_Right);
						}
						else
						{
							if (BRAKE.Test_Side != Brake.Test_Sides.RIGHT) BRAKE.Ovalisation_Left_Result = Ovality(BRAKE.Ovalisation_Left);
							if (BRAKE.Test_Side != Brake.Test_Sides.LEFT) BRAKE.Ovalisation_Right_Result = Ovality(BRAKE.Ovalisation_Right);
							BRAKE.Ovalisation_Done = true;
							BRAKE.OvalisationStatus = Brake.OVALISATION_STATUS.Finished;
							BRAKE.BrakeTestStatus = Brake.Brake_Status.Finished;
							Brake_End();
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
				BRAKE.BrakeTestStatus = Brake.Brake_Status.Measuring_Ovality;
				BRAKE.OvalisationStatus = Brake.OVALISATION_STATUS.Testing;
				BRAKE.Ovalisation_Left.Clear();
				BRAKE.Ovalisation_Right.Clear();
				OvalistaionLeft = 0;
				OvalistaionRight = 0;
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
				double left = BRAKE.Left_Force_Points.Count > 0 ? BRAKE.Left_Force_Points.Max() : 0;
				double right = BRAKE.Right_Force_Points.Count > 0 ? BRAKE.Right_Force_Points.Max() : 0;

				switch (BRAKE.Test_Side)
				{
					case Brake.Test_Sides.LEFT:
						right = 0;
						break;
					case Brake.Test_Sides.RIGHT:
						// As in Display_Brake_Values, the left side is the stored result of the axle.
						left = (BRAKE.BrakeType == Brake.Brake_Type.Service) ? RESULTS.Axles[CurrentAxle].Service_Left : RESULTS.Axles[CurrentAxle].Parking_Left;
						break;
				}

				if (CurrentScale == Scales.Ovality) Set_Brake_Scale(Scales._40, left, right);
				LeftBrakeValue.Text = (BRAKE.Test_Side == Brake.Test_Sides.RIGHT && left < 0) ? "" : UTILS.DoubleToString(left, 2);
				RightBrakeValue.Text = (BRAKE.Test_Side == Brake.Test_Sides.LEFT) ? "" : UTILS.DoubleToString(right, 2);
				Left_Brake_Gauge.Value = Math.Max(left, 0);
				Right_Brake_Gauge.Value = right;

				BRAKE.Imabalance = BRAKETESTER.Calculate_Imbalance(left, right);
				Difference_Brake_Gauge.Value = (left > 0 && right > 0) ? BRAKETESTER.Imbalance_To_Display_In_Gauge : 0;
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
				Results.AXLE front = RESULTS.Axles[0];
				Results.AXLE rear = RESULTS.Axles[1];
				double vehicleWeight = Axle_Weight(front) + Axle_Weight(rear);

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
			return (value < 0) ? "" : UTILS.DoubleToString(value, decimals);
		}

		private string Imbalance_Text(double left, double right)
		{
			return (left < 0 || right < 0) ? "" : UTILS.DoubleToString(BRAKETESTER.Calculate_Imbalance(left, right), 0);
		}

		/// <summary>
		/// Eficacia en %: fuerza de frenado (kN) sobre el peso (kg) por g.
		/// </summary>
		private string Efficiency_Text(double left, double right, double weight)
		{
			if (left < 0 || right < 0 || weight <= 0) return "";
			return UTILS.DoubleToString((left + right) * 1000 / (weight * 9.81) * 100, 0);
		}

		/// <summary>
		/// Peso del eje en kg: el guardado en el eje o, si no hay, el pesado en la suspensión.
		/// </summary>
		private double Axle_Weight(Results.AXLE axle)
		{
			if (axle.Weight > 0) return axle.Weight;
			return Math.Max(axle.SuspensionLeftWeight, 0) + Math.Max(axle.SuspensionRightWeight, 0);
		}
	}
}
