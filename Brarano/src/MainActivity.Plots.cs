/*
 * Draws the test charts on the main activity and feeds them with data from the brake and
 * suspension testers. ConfigureChart builds the OxyPlot models once and stores their series in
 * fields. Later handlers fill those same series and call InvalidatePlot so the views redraw.
 * Tester callbacks can arrive off the UI thread, so each one passes its data to a matching
 * _Actions method through RunOnUiThread. That method then checks
 * SUSPENSION.SUSPENSIONTESTER_STATUS to decide whether the data is drawn, shown as text, or
 * dropped. Every method logs exceptions through DEBUG.Exception instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.IO;
using static System.IO.File;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using Dortetia.DexterLib;
using Dortetia.DexterLib.Listeners;
using Dortetia.DexterLib.Listeners.Single;
using Brarano.Classes;
using Android.Net.Wifi;
using Renci.SshNet;
using System.Runtime;
using Android.Net;
using Android.Util;
using static Android.Views.View;
using Android.Graphics.Drawables;
using OxyPlot.Xamarin.Android;
using OxyPlot.Series;
using OxyPlot;
using OxyPlot.Axes;
using static Android.Resource;
using OxyPlot.Annotations;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using Android.Graphics.Pdf;
using System.Drawing;
using Zeroconf;

namespace Brarano
{
    public partial class MainActivity : AppCompatActivity, IPermissionListener
    {
        /// <summary>
        /// Copies the stored brake force samples of the first two axles into both the on-screen
        /// brake chart and the report chart. Axles[0] supplies the front service curves and
        /// Axles[1] supplies the rear service and both parking curves. It needs RESULTS.Axles to
        /// hold at least two entries; with fewer, the indexer throws, the catch logs it, and the
        /// charts keep whatever was cleared or added so far. The series must already exist, so
        /// CreateBrakePlotModel (via ConfigureChart) has to run first.
        /// </summary>
        private void Display_All_Axle_Results_Graphic()
        {
            try
            {
                // All twelve series are cleared first so calling this again replaces the curves
                // instead of appending a second run after the first.
                Left_Front_Brake_LineSerie.Points.Clear();
                Right_Front_Brake_LineSerie.Points.Clear();
                Left_Rear_Brake_LineSerie.Points.Clear();
                Right_Rear_Brake_LineSerie.Points.Clear();
                Left_Parking_Brake_LineSerie.Points.Clear();
                Right_Parking_Brake_LineSerie.Points.Clear();
                Report_Left_Front_Brake_LineSerie.Points.Clear();
                Report_Right_Front_Brake_LineSerie.Points.Clear();
                Report_Left_Rear_Brake_LineSerie.Points.Clear();
                Report_Right_Rear_Brake_LineSerie.Points.Clear();
                Report_Left_Parking_Brake_LineSerie.Points.Clear();
                Report_Right_Parking_Brake_LineSerie.Points.Clear();

                // The X value is the sample's position in its list, restarted at 0 for each curve,
                // so all curves share one time-like axis; for example forces [10, 20, 15] become
                // points (0,10), (1,20), (2,15).
                double sampleIndex = 0;
                foreach (double force in RESULTS.Axles[0].ServiceLeftBrakePoints)
                {
                    Left_Front_Brake_LineSerie.Points.Add(new DataPoint(sampleIndex, force));
                    // The same point goes to the matching report series, keeping the printed chart
                    // identical to the screen chart apart from styling.
                    Report_Left_Front_Brake_LineSerie.Points.Add(new DataPoint(sampleIndex, force));
                    sampleIndex++;
                }
                sampleIndex = 0;
                foreach (double force in RESULTS.Axles[0].ServiceRightBrakePoints)
                {
                    Right_Front_Brake_LineSerie.Points.Add(new DataPoint(sampleIndex, force));
                    Report_Right_Front_Brake_LineSerie.Points.Add(new DataPoint(sampleIndex, force));
                    sampleIndex++;
                }
                sampleIndex = 0;
                foreach (double force in RESULTS.Axles[1].ServiceLeftBrakePoints)
                {
                    Left_Rear_Brake_LineSerie.Points.Add(new DataPoint(sampleIndex, force));
                    Report_Left_Rear_Brake_LineSerie.Points.Add(new DataPoint(sampleIndex, force));
                    sampleIndex++;
                }
                sampleIndex = 0;
                foreach (double force in RESULTS.Axles[1].ServiceRightBrakePoints)
                {
                    Right_Rear_Brake_LineSerie.Points.Add(new DataPoint(sampleIndex, force));
                    Report_Right_Rear_Brake_LineSerie.Points.Add(new DataPoint(sampleIndex, force));
                    sampleIndex++;
                }
                sampleIndex = 0;
                // Parking curves are read only from the second axle; nothing from Axles[0] parking
                // lists is drawn.
                foreach (double force in RESULTS.Axles[1].ParkingLeftBrakePoints)
                {
                    Left_Parking_Brake_LineSerie.Points.Add(new DataPoint(sampleIndex, force));
                    Report_Left_Parking_Brake_LineSerie.Points.Add(new DataPoint(sampleIndex, force));
                    sampleIndex++;
                }
                sampleIndex = 0;
                foreach (double force in RESULTS.Axles[1].ParkingRightBrakePoints)
                {
                    Right_Parking_Brake_LineSerie.Points.Add(new DataPoint(sampleIndex, force));
                    Report_Right_Parking_Brake_LineSerie.Points.Add(new DataPoint(sampleIndex, force));

                    sampleIndex++;
                }

                // InvalidatePlot(true) makes OxyPlot re-read the series data, not just repaint,
                // which is needed after the point lists changed; both views need their own call.
                Braketest_Results_Graphic.InvalidatePlot(true);
                Report_Braketest_Results_Graphic.InvalidatePlot(true);
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }
        /// <summary>
        /// Runs on a System.Timers thread, not the UI thread, so the screen is reset on the UI
        /// thread; then it enables the brake tester again for the next test.
        /// </summary>
        private void TimerDisplayResults_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // RunOnUiThread from this timer thread queues the reset rather than waiting for
                // it, so the enable call below can run before the screen has actually been reset.
                RunOnUiThread(() => Reset_Brake_Screen());
                BRAKETESTER.Enable_Braketester_Process();
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }


        /// <summary>
        /// Builds all five chart models. CreateSuspensionPlotModel has no try block of its own, so
        /// an exception there lands in this catch and skips the three calls after it. The other
        /// three catch their own errors, so one failing does not stop the rest.
        /// </summary>
        private void ConfigureChart()
        {
            try
            {
                Suspension_Test_Plot_View.Model = CreateSuspensionPlotModel();
                CreateSuspensionResultsPlotModel();
                CreateBrakePlotModel();
                CreateSideslipPlotModel();
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }

        /// <summary>
        /// Builds the live suspension chart: two thin lines, left in red and right in blue, with
        /// both axes starting at 0. The Y maximum starts at 100 and is raised by the test-values
        /// handler as larger values arrive; X has no maximum and widens with the data. The caller
        /// assigns the returned model to the view.
        /// </summary>
        private PlotModel CreateSuspensionPlotModel()
        {
            PlotModel plotModel = new PlotModel() { Title = "" };
            plotModel.Axes.Add(new LinearAxis
            {
                Position = AxisPosition.Bottom,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                Minimum = 0
            });
            plotModel.Axes.Add(new LinearAxis
            {
                Position = AxisPosition.Left,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                Minimum = 0,
                Maximum = 100
            });

            // Left_Suspension and Right_Suspension are the fields the test-values handler appends
            // to, so they must be created here before any measurement batch arrives.
            Left_Suspension = new LineSeries() { StrokeThickness = 1, MarkerType = MarkerType.None, MarkerStroke = OxyColors.White };
            Right_Suspension = new LineSeries() { StrokeThickness = 1, MarkerType = MarkerType.None, MarkerStroke = OxyColors.White };
            Left_Suspension.Color = OxyColor.FromRgb(255, 0, 0);
            Right_Suspension.Color = OxyColor.FromRgb(0, 0, 255);

            plotModel.Series.Add(Left_Suspension);
            plotModel.Series.Add(Right_Suspension);
            return plotModel;
        }
        /// <summary>
        /// Builds the suspension results chart with four fixed-colour series for front and rear,
        /// left and right, titled from LANGUAGE entries. The model is assigned straight to
        /// Suspension_Results_Graphic, and the series stay in fields for filling elsewhere. Both
        /// axes start at 0 and Y is capped at 100.
        /// </summary>
        private void CreateSuspensionResultsPlotModel()
        {
            try
            {
                PlotModel plotModel = new PlotModel() { Title = "" };
                plotModel.Axes.Add(new LinearAxis
                {
                    Position = AxisPosition.Bottom,
                    IsZoomEnabled = false,
                    IsPanEnabled = false,
                    Minimum = 0
                });
                plotModel.Axes.Add(new LinearAxis
                {
                    Position = AxisPosition.Left,
                    IsZoomEnabled = false,
                    IsPanEnabled = false,
                    Minimum = 0,
                    Maximum = 100
                });

                Left_Front_Suspension_LineSerie = new LineSeries() { StrokeThickness = 1, Color = OxyColor.FromRgb(255, 0, 0), Title = LANGUAGE.Get_Entrie(128) };
                Right_Front_Suspension_LineSerie = new LineSeries() { StrokeThickness = 1, Color = OxyColor.FromRgb(0, 0, 255), Title = LANGUAGE.Get_Entrie(129) };
                Left_Rear_Suspension_LineSerie = new LineSeries() { StrokeThickness = 1, Color = OxyColor.FromRgb(128, 37, 190), Title = LANGUAGE.Get_Entrie(130) };
                Right_Rear_Suspension_LineSerie = new LineSeries() { StrokeThickness = 1, Color = OxyColor.FromRgb(37, 190, 42), Title = LANGUAGE.Get_Entrie(131) };

                plotModel.Series.Add(Left_Front_Suspension_LineSerie);
                plotModel.Series.Add(Right_Front_Suspension_LineSerie);
                plotModel.Series.Add(Left_Rear_Suspension_LineSerie);
                plotModel.Series.Add(Right_Rear_Suspension_LineSerie);
                // The legend is drawn inside the plot area, stacked vertically in the top-left
                // corner, so it does not take width from the curves.
                plotModel.IsLegendVisible = true;
                plotModel.LegendPlacement = LegendPlacement.Inside;
                plotModel.LegendOrientation = LegendOrientation.Vertical;
                plotModel.LegendPosition = LegendPosition.LeftTop;

                Suspension_Results_Graphic.Model = plotModel;
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }
        /// <summary>
        /// Builds two parallel brake charts with the same six colours and titles. One is for the
        /// screen and one for the report, and Display_All_Axle_Results_Graphic fills both together.
        /// The screen axes have no minimum or maximum, so they fit whatever force range the samples
        /// have.
        /// </summary>
        private void CreateBrakePlotModel()
        {
            try
            {
                PlotModel plotModel = new PlotModel() { Title = "" };
                plotModel.Axes.Add(new LinearAxis
                {
                    Position = AxisPosition.Bottom,
                    IsZoomEnabled = false,
                    IsPanEnabled = false
                });
                plotModel.Axes.Add(new LinearAxis
                {
                    Position = AxisPosition.Left,
                    IsZoomEnabled = false,
                    IsPanEnabled = false
                });

                Left_Front_Brake_LineSerie = new LineSeries() { StrokeThickness = 1, Color = OxyColor.FromRgb(255, 0, 0), Title = LANGUAGE.Get_Entrie(91) };
                Right_Front_Brake_LineSerie = new LineSeries() { StrokeThickness = 1, Color = OxyColor.FromRgb(0, 0, 255), Title = LANGUAGE.Get_Entrie(92) };
                Left_Rear_Brake_LineSerie = new LineSeries() { StrokeThickness = 1, Color = OxyColor.FromRgb(128, 37, 190), Title = LANGUAGE.Get_Entrie(93) };
                Right_Rear_Brake_LineSerie = new LineSeries() { StrokeThickness = 1, Color = OxyColor.FromRgb(37, 190, 42), Title = LANGUAGE.Get_Entrie(94) };
                Left_Parking_Brake_LineSerie = new LineSeries() { StrokeThickness = 1, Color = OxyColor.FromRgb(190, 117, 37), Title = LANGUAGE.Get_Entrie(95) };
                Right_Parking_Brake_LineSerie = new LineSeries() { StrokeThickness = 1, Color = OxyColor.FromRgb(16, 16, 16), Title = LANGUAGE.Get_Entrie(96) };

                plotModel.Series.Add(Left_Front_Brake_LineSerie);
                plotModel.Series.Add(Right_Front_Brake_LineSerie);
                plotModel.Series.Add(Left_Rear_Brake_LineSerie);
                plotModel.Series.Add(Right_Rear_Brake_LineSerie);
                plotModel.Series.Add(Left_Parking_Brake_LineSerie);
                plotModel.Series.Add(Right_Parking_Brake_LineSerie);
                plotModel.IsLegendVisible = true;
                plotModel.LegendPlacement = LegendPlacement.Inside;
                plotModel.LegendOrientation = LegendOrientation.Vertical;
                plotModel.LegendPosition = LegendPosition.LeftTop;

                Braketest_Results_Graphic.Model = plotModel;


                // The report chart gets its own axes and series objects because an OxyPlot series
                // can belong to only one PlotModel. Its smaller fonts, ticks and line widths (0.5
                // instead of 1) suit the printed size.
                PlotModel reportPlotModel = new PlotModel() { Title = "" };
                reportPlotModel.Axes.Add(new LinearAxis
                {
                    Position = AxisPosition.Bottom,
                    IsZoomEnabled = false,
                    IsPanEnabled = false,
                    FontSize = 6f,
                    AxislineThickness = 1f,
                    MajorTickSize = 4,
                    MinorTickSize = 2,
                    ExtraGridlineThickness = 0.1
                });
                reportPlotModel.Axes.Add(new LinearAxis
                {
                    Position = AxisPosition.Left,
                    IsZoomEnabled = false,
                    IsPanEnabled = false,
                    FontSize = 6f,
                    AxislineThickness = 1f,
                    MajorTickSize = 4,
                    MinorTickSize = 2,
                    ExtraGridlineThickness = 0.1
                });

                Report_Left_Front_Brake_LineSerie = new LineSeries() { StrokeThickness = 0.5, Color = OxyColor.FromRgb(255, 0, 0), Title = LANGUAGE.Get_Entrie(91) };
                Report_Right_Front_Brake_LineSerie = new LineSeries() { StrokeThickness = 0.5, Color = OxyColor.FromRgb(0, 0, 255), Title = LANGUAGE.Get_Entrie(92) };
                Report_Left_Rear_Brake_LineSerie = new LineSeries() { StrokeThickness = 0.5, Color = OxyColor.FromRgb(128, 37, 190), Title = LANGUAGE.Get_Entrie(93) };
                Report_Right_Rear_Brake_LineSerie = new LineSeries() { StrokeThickness = 0.5, Color = OxyColor.FromRgb(37, 190, 42), Title = LANGUAGE.Get_Entrie(94) };
                Report_Left_Parking_Brake_LineSerie = new LineSeries() { StrokeThickness = 0.5, Color = OxyColor.FromRgb(190, 117, 37), Title = LANGUAGE.Get_Entrie(95) };
                Report_Right_Parking_Brake_LineSerie = new LineSeries() { StrokeThickness = 0.5, Color = OxyColor.FromRgb(16, 16, 16), Title = LANGUAGE.Get_Entrie(96) };

                reportPlotModel.Series.Add(Report_Left_Front_Brake_LineSerie);
                reportPlotModel.Series.Add(Report_Right_Front_Brake_LineSerie);
                reportPlotModel.Series.Add(Report_Left_Rear_Brake_LineSerie);
                reportPlotModel.Series.Add(Report_Right_Rear_Brake_LineSerie);
                reportPlotModel.Series.Add(Report_Left_Parking_Brake_LineSerie);
                reportPlotModel.Series.Add(Report_Right_Parking_Brake_LineSerie);
                reportPlotModel.IsLegendVisible = true;
                reportPlotModel.LegendPlacement = LegendPlacement.Inside;
                reportPlotModel.LegendOrientation = LegendOrientation.Vertical;
                reportPlotModel.LegendPosition = LegendPosition.LeftTop;
                // Legend font size 2 and zero margin keep the six legend entries from covering the
                // small report curves.
                reportPlotModel.LegendFontSize = 2;
                reportPlotModel.LegendMargin = 0;

                Report_Braketest_Results_Graphic.Model = reportPlotModel;
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }
        /// <summary>
        /// Builds the sideslip chart with one red series on fixed ranges: X from -20 to 20 and Y
        /// from 0 to 10. Unlike the suspension chart, no shown code widens these limits.
        /// Sideslip_Serie is the field that receives the points.
        /// </summary>
        private void CreateSideslipPlotModel()
        {
            try
            {
                PlotModel plotModel = new PlotModel() { Title = "" };
                plotModel.Axes.Add(new LinearAxis
                {
                    Position = AxisPosition.Bottom,
                    IsZoomEnabled = false,
                    IsPanEnabled = false,
                    Minimum = -20,
                    Maximum = 20
                });
                plotModel.Axes.Add(new LinearAxis
                {
                    Position = AxisPosition.Left,
                    IsZoomEnabled = false,
                    IsPanEnabled = false,
                    Minimum = 0,
                    Maximum = 10
                });
                Sideslip_Serie = new LineSeries() { StrokeThickness = 1, Color = OxyColor.FromRgb(255, 0, 0) };
                plotModel.Series.Add(Sideslip_Serie);
                Sideslip_Test_Plot_View.Model = plotModel;
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }
        /// <summary>
        /// Tester callback that may come from a background thread. It only posts the batch to the
        /// UI thread, so this catch covers posting alone, and errors while drawing are caught
        /// inside the _Actions method.
        /// </summary>
        private void Suspensiontester_SuspensiontesterTestValuesReceived(List<double> values)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    Suspensiontester_SuspensiontesterTestValuesReceived_Actions(values);
                });
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }
        /// <summary>
        /// Appends a batch of suspension readings to the live chart, but only while the tester
        /// status is Test_Start or Measuring; in any other status the batch is dropped.
        /// SUSPENSION.Test_Side chooses the left or right series.
        /// </summary>
        private void Suspensiontester_SuspensiontesterTestValuesReceived_Actions(List<double> values)
        {
            try
            {
                switch (SUSPENSION.SUSPENSIONTESTER_STATUS)
                {
                    case Suspensiontester.Suspensiontester_Status.Test_Start:
                    case Suspensiontester.Suspensiontester_Status.Measuring:

                        switch (SUSPENSION.Test_Side)
                        {
                            case Suspensiontester.Test_Sides.Left:
                                foreach (double Value in values)
                                {
                                    // Using the current point count as X keeps indices continuous
                                    // across batches; with 5 points already present, a batch [30,
                                    // 42] adds (5,30) and (6,42). suspensionPointX is a shared
                                    // field, overwritten on every point.
                                    suspensionPointX = Left_Suspension.Points.Count;
                                    Left_Suspension.Points.Add(new DataPoint(suspensionPointX, Value));
                                }

                                // Axes[1] is the left (Y) axis, the second one added in
                                // CreateSuspensionPlotModel. The maximum only ever grows: at 100,
                                // a batch peaking at 150 sets it to 250, and a later peak of 200
                                // leaves it at 250. An empty batch adds nothing, and Max throws,
                                // so the catch logs it and the plot is not invalidated.
                                if (Suspension_Test_Plot_View.Model.Axes[1].Maximum < values.Max())
                                {
                                    Suspension_Test_Plot_View.Model.Axes[1].Maximum = values.Max() + 100;
                                }
                                Suspension_Test_Plot_View.InvalidatePlot(true);
                                break;
                            case Suspensiontester.Test_Sides.Right:
                                foreach (double Value in values)
                                {
                                    suspensionPointX = Right_Suspension.Points.Count;
                                    Right_Suspension.Points.Add(new DataPoint(suspensionPointX, Value));
                                }

                                if (Suspension_Test_Plot_View.Model.Axes[1].Maximum < values.Max())
                                {
                                    Suspension_Test_Plot_View.Model.Axes[1].Maximum = values.Max() + 100;
                                }
                                Suspension_Test_Plot_View.InvalidatePlot(true);
                                break;
                        }



                        break;
                }
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }
        /// <summary>
        /// Tester weight callback that passes the left and right values to the UI thread, where the
        /// TextViews can be written.
        /// </summary>
        private void Suspensiontester_SuspensiontesterWeightReceived(double left, double right)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    Suspensiontester_SuspensiontesterWeightReceived_Actions(left, right);
                });
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }
        /// <summary>
        /// Shows weights on one of two screens, depending on the tester status; in every other
        /// status the readings are ignored.
        /// </summary>
        private void Suspensiontester_SuspensiontesterWeightReceived_Actions(double left, double right)
        {
            try
            {
                switch (SUSPENSION.SUSPENSIONTESTER_STATUS)
                {
                    case Suspensiontester.Suspensiontester_Status.Vehicle_On_Waiting_Start:

                        // While waiting for the test to start, the weight fields are written only
                        // if the weight screen is showing.
                        if (CurrentScreen == Screens.Suspension_Weight)
                        {
                            SuspensionWeightLeft.Text = UTILS.DoubleToString(left, 0);
                            SuspensionWeightRight.Text = UTILS.DoubleToString(right, 0);
                            // The total is summed before formatting, so 512.4 and 498.4 give
                            // 1010.8 formatted, not the sum of the two formatted figures.
                            SuspensionTotalWeight.Text = UTILS.DoubleToString(left + right, 0);
                        }
                        break;

                    // During calibration the values are written regardless of CurrentScreen, and
                    // the raw analog inputs are shown beside the weights. The input channels come
                    // from SUSPENSION_LEFT_WEIGHT_CHANNEL and SUSPENSION_RIGHT_WEIGHT_CHANNEL in
                    // the current settings and must be valid indexes into
                    // PAD_VALUES.Analogic_Inputs.
                    case Suspensiontester.Suspensiontester_Status.Calibrating:
                        txtSuspensionCalibrationLeftWeightValue.Text = UTILS.DoubleToString(left, 0);
                        txtSuspensionCalibrationRightWeightValue.Text = UTILS.DoubleToString(right, 0);
                        txtSuspensionCalibrationLeftVoltsValue.Text = UTILS.DoubleToString(PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SUSPENSION_LEFT_WEIGHT_CHANNEL], 2);
                        txtSuspensionCalibrationRightVoltsValue.Text = UTILS.DoubleToString(PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SUSPENSION_RIGHT_WEIGHT_CHANNEL], 2);

                        break;
                }
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }
        /// <summary>
        /// Forwards a tester status change to the UI thread, following the same pattern as the
        /// other tester callbacks; only the posting is guarded by this catch.
        /// </summary>
        private void Suspensiontester_SuspensiontesterStatusChanged(Suspensiontester.Suspensiontester_Status status)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    Suspensiontester_SuspensiontesterStatusChanged_Actions(status);
                });
            }
            catch (Exception exc)
            {
                DEBUG.Exception(exc);
            }
        }

    }
}
