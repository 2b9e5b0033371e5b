/*
 * Sets up the three radial brake gauges and moves the tester's configuration between
 * SETTINGS.CURRENT and the settings screen's spinners and text boxes. Load_Settings imports the
 * stored values and pushes them into the views. spinner_ItemSelected writes each spinner change
 * straight into SETTINGS.CURRENT, so Save_Settings only has to parse the text boxes before it
 * exports and reconnects PAD. The PAD address can be found on the network by serial number through
 * a multicast DNS browse; this fills the IP box, but the address is kept only when Save_Settings
 * runs. Each method wraps its work in a try/catch that passes failures to DEBUG.Exception instead
 * of letting them reach the caller.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net.Wifi;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Infragistics.Controls.Gauges;
using Infragistics.Core.Graphics;
using Dortetia.DexterLib;
using Dortetia.DexterLib.Listeners;
using Dortetia.DexterLib.Listeners.Multi;
using Dortetia.DexterLib.Listeners.Single;
using Zeroconf;


namespace Brarano
{
    public partial class MainActivity : AppCompatActivity, IPermissionListener
    {
        /// <summary>
        /// Styles the left brake gauge and gives it a blue 0–60 band and a light 60–100 band. It
        /// sets the gauge's properties once and does not return anything, so it only needs to run
        /// after Left_Brake_Gauge has been bound to its view.
        /// </summary>
        private void ConfigureLeftGauge()
        {
            try
            {

                // Android parses "#00FFFFFF" as AARRGGBB, so the alpha is 00 and the view
                // background is fully transparent.
                Left_Brake_Gauge.SetBackgroundColor(Android.Graphics.Color.ParseColor("#00FFFFFF"));

                // Alpha 0 in FromArgb makes the backing and its outline invisible, so only the
                // scale, labels and needle are drawn.
                Left_Brake_Gauge.BackingBrush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(0, 255, 255, 255));
                Left_Brake_Gauge.BackingOutline = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(0, 255, 255, 255));

                Left_Brake_Gauge.FontBrush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 16, 112, 236));
                Left_Brake_Gauge.FontSize = 20;
                Left_Brake_Gauge.FontStyle = TypefaceStyle.Bold;
                // Labels and ticks are placed every 0.2 scale units, so the label spacing depends
                // on the gauge's value range rather than on a fixed count.
                Left_Brake_Gauge.Interval = 0.2;
                Left_Brake_Gauge.LabelExtent = 0.7;
                Left_Brake_Gauge.NeedleBrush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 10, 122, 234));
                Left_Brake_Gauge.NeedleEndExtent = 0.64;
                Left_Brake_Gauge.NeedleEndWidthRatio = 0.01;
                Left_Brake_Gauge.NeedlePivotShape = Infragistics.Controls.Gauges.RadialGaugePivotShape.CircleUnderlayWithHole;
                // The scale sweeps clockwise from 115° to 315°, a 200° arc, and ScaleOversweep
                // lets it run 5 past those ends.
                Left_Brake_Gauge.ScaleEndAngle = 315;
                Left_Brake_Gauge.ScaleEndExtent = 0.62;
                Left_Brake_Gauge.ScaleOversweep = 5;
                Left_Brake_Gauge.ScaleStartAngle = 115;
                Left_Brake_Gauge.ScaleStartExtent = 0.57;
                Left_Brake_Gauge.TickBrush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 175, 160, 160));
                Left_Brake_Gauge.TickEndExtent = 0.62;
                Left_Brake_Gauge.TickStrokeThickness = 5;

                // Three grays with the same RGB and falling alpha (187, 119, 51) give each
                // successive range a lighter fill.
                Infragistics.Controls.BrushCollection m_TBrushes = new Infragistics.Controls.BrushCollection();

                m_TBrushes.Add(new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(187, 74, 74, 74)));
                m_TBrushes.Add(new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(119, 74, 74, 74)));
                m_TBrushes.Add(new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(51, 74, 74, 74)));
                Left_Brake_Gauge.RangeBrushes = m_TBrushes;

                m_TBrushes.Clear();
                m_TBrushes.Add(new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 255, 255, 255)));
                Left_Brake_Gauge.RangeOutlines = m_TBrushes;

                // Ranges are built into a fresh collection and assigned once at the end, so the
                // gauge gets the full set in one step.
                Infragistics.Controls.Gauges.RadialGaugeRangeCollection m_Ranges = new Infragistics.Controls.Gauges.RadialGaugeRangeCollection();
                Infragistics.Controls.Gauges.RadialGaugeRange m_RadialGaugeRangeRange;
                //
                m_RadialGaugeRangeRange = new Infragistics.Controls.Gauges.RadialGaugeRange();
                // The blue band covers values 0 to 60, and the light band added next continues
                // from 60 to 100, so together they cover the scale without overlap.
                m_RadialGaugeRangeRange.Brush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 5, 121, 236));
                m_RadialGaugeRangeRange.EndValue = 60;
                m_RadialGaugeRangeRange.StartValue = 0;

                m_Ranges.Add(m_RadialGaugeRangeRange);
                //
                m_RadialGaugeRangeRange = new Infragistics.Controls.Gauges.RadialGaugeRange();
                m_RadialGaugeRangeRange.Brush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 239, 239, 239));
                m_RadialGaugeRangeRange.EndValue = 100;
                m_RadialGaugeRangeRange.StartValue = 60;

                m_Ranges.Add(m_RadialGaugeRangeRange);
                //

                Left_Brake_Gauge.Ranges = m_Ranges;

                // Enlarges the drawn radius by a factor of 1.25 relative to the gauge's default
                // size.
                Left_Brake_Gauge.RadiusMultiplier = 1.25;

            }
            catch (System.Exception err) { DEBUG.Exception(err); }

        }

        /// <summary>
        /// Gives the right brake gauge the same look as the left one, with three differences: its
        /// range outlines are transparent, its ranges are laid out differently, and it is shifted
        /// sideways by a fraction of the screen width.
        /// </summary>
        private void ConfigureRightGauge()
        {
            try
            {

                Right_Brake_Gauge.SetBackgroundColor(Android.Graphics.Color.ParseColor("#00FFFFFF"));

                Right_Brake_Gauge.BackingBrush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(0, 255, 255, 255));
                Right_Brake_Gauge.BackingOutline = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(0, 255, 255, 255));

                Right_Brake_Gauge.FontBrush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 16, 112, 236));
                Right_Brake_Gauge.FontSize = 20;
                Right_Brake_Gauge.FontStyle = TypefaceStyle.Bold;

                Right_Brake_Gauge.Interval = 0.2;

                Right_Brake_Gauge.LabelExtent = 0.7;
                Right_Brake_Gauge.NeedleBrush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 10, 122, 234));
                Right_Brake_Gauge.NeedleEndExtent = 0.64;
                Right_Brake_Gauge.NeedleEndWidthRatio = 0.01;
                Right_Brake_Gauge.NeedlePivotShape = Infragistics.Controls.Gauges.RadialGaugePivotShape.CircleUnderlayWithHole;
                Right_Brake_Gauge.ScaleEndAngle = 315;
                Right_Brake_Gauge.ScaleEndExtent = 0.62;
                Right_Brake_Gauge.ScaleOversweep = 5;
                Right_Brake_Gauge.ScaleStartAngle = 115;
                Right_Brake_Gauge.ScaleStartExtent = 0.57;
                Right_Brake_Gauge.TickBrush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 175, 160, 160));
                Right_Brake_Gauge.TickEndExtent = 0.62;
                Right_Brake_Gauge.TickStrokeThickness = 5;


                // A single brush with alpha 0 is used for the range outlines, so no band has a
                // visible border.
                Infragistics.Controls.BrushCollection m_TBrushes = new Infragistics.Controls.BrushCollection();

                m_TBrushes.Add(new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(0, 255, 255, 255)));
                Right_Brake_Gauge.RangeOutlines = m_TBrushes;

                Infragistics.Controls.Gauges.RadialGaugeRangeCollection m_Ranges = new Infragistics.Controls.Gauges.RadialGaugeRangeCollection();
                Infragistics.Controls.Gauges.RadialGaugeRange m_RadialGaugeRangeRange;
                //
                m_RadialGaugeRangeRange = new Infragistics.Controls.Gauges.RadialGaugeRange();
                // This blue range runs from 0 to 0, so it covers no part of the scale. The light
                // range added next spans the whole 0–100 scale.
                m_RadialGaugeRangeRange.Brush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 5, 121, 236));

                m_RadialGaugeRangeRange.EndValue = 0;
                m_RadialGaugeRangeRange.StartValue = 0;

                m_Ranges.Add(m_RadialGaugeRangeRange);
                //
                m_RadialGaugeRangeRange = new Infragistics.Controls.Gauges.RadialGaugeRange();
                m_RadialGaugeRangeRange.Brush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 239, 239, 239));

                m_RadialGaugeRangeRange.EndValue = 100;
                m_RadialGaugeRangeRange.StartValue = 0;

                m_Ranges.Add(m_RadialGaugeRangeRange);
                //

                Right_Brake_Gauge.Ranges = m_Ranges;

                // Integer division of the screen width sets the horizontal shift. For example, a
                // width of 1080 px gives 1080 / 18 = 60 px to the right, and 1000 px gives 55 px
                // because the remainder is dropped.
                Android.Util.DisplayMetrics displayMetrics = Resources.DisplayMetrics;
                Right_Brake_Gauge.TranslationX = (displayMetrics.WidthPixels / 18);
                Right_Brake_Gauge.RadiusMultiplier = 1.25;

            }
            catch (System.Exception err) { DEBUG.Exception(err); }

        }

        /// <summary>
        /// Configures the difference gauge as a short arc centred on zero, running from −50 to +50
        /// with a single light band. It uses a smaller font and label ring than the brake gauges.
        /// </summary>
        private void ConfigureDifferenceGauge()
        {
            try
            {
                Difference_Brake_Gauge.SetBackgroundColor(Android.Graphics.Color.ParseColor("#00FFFFFF"));

                Difference_Brake_Gauge.BackingBrush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(0, 255, 255, 255));
                Difference_Brake_Gauge.BackingOutline = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(0, 255, 255, 255));

                Difference_Brake_Gauge.FontBrush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 16, 112, 236));
                Difference_Brake_Gauge.FontSize = 15;
                Difference_Brake_Gauge.FontStyle = TypefaceStyle.Bold;

                // Because the scale runs from −50 to 50, an interval of 50 gives exactly three
                // labelled ticks: −50, 0 and 50.
                Difference_Brake_Gauge.Interval = 50;

                Difference_Brake_Gauge.LabelExtent = 0.4;
                Difference_Brake_Gauge.NeedleBrush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 10, 122, 234));
                Difference_Brake_Gauge.NeedleEndExtent = 0.64;
                Difference_Brake_Gauge.NeedleEndWidthRatio = 0.01;
                Difference_Brake_Gauge.NeedlePivotShape = Infragistics.Controls.Gauges.RadialGaugePivotShape.CircleUnderlayWithHole;
                // The arc goes from 225° to 315°, only 90°. Set against the explicit −50..50
                // limits below, this puts zero at 270°, halfway along.
                Difference_Brake_Gauge.ScaleEndAngle = 315;

                Difference_Brake_Gauge.ScaleStartAngle = 225;

                Difference_Brake_Gauge.TickBrush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 175, 160, 160));
                Difference_Brake_Gauge.TickEndExtent = 0.6;
                Difference_Brake_Gauge.TickStrokeThickness = 1.5;

                // These limits must match the single range below, which fills the full −50..50
                // span.
                Difference_Brake_Gauge.MinimumValue = -50;
                Difference_Brake_Gauge.MaximumValue = 50;

                Infragistics.Controls.BrushCollection m_TBrushes = new Infragistics.Controls.BrushCollection();
                m_TBrushes.Add(new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(0, 255, 255, 255)));
                Difference_Brake_Gauge.RangeOutlines = m_TBrushes;

                Infragistics.Controls.Gauges.RadialGaugeRangeCollection m_Ranges = new Infragistics.Controls.Gauges.RadialGaugeRangeCollection();
                Infragistics.Controls.Gauges.RadialGaugeRange m_RadialGaugeRangeRange;
                //
                m_RadialGaugeRangeRange = new Infragistics.Controls.Gauges.RadialGaugeRange();
                m_RadialGaugeRangeRange.Brush = new SolidColorBrush(Infragistics.Core.Graphics.Color.FromArgb(255, 239, 239, 239));

                m_RadialGaugeRangeRange.EndValue = 50;
                m_RadialGaugeRangeRange.StartValue = -50;

                m_Ranges.Add(m_RadialGaugeRangeRange);
                //
                Difference_Brake_Gauge.Ranges = m_Ranges;

                // The larger multiplier (1.6 against 1.25 on the brake gauges) makes up for the
                // short 90° arc by drawing it on a bigger radius.
                Difference_Brake_Gauge.RadiusMultiplier = 1.6;
            }
            catch (System.Exception errr) { DEBUG.Exception(errr); }


        }

        /// <summary>
        /// Fills the settings screen from stored configuration, then makes sure the PAD link is
        /// open. Spinners receive zero-based indices and text boxes receive the values' ToString
        /// output. If the stored index is outside a spinner's item count, SetSelection throws, the
        /// exception is logged, and the remaining views are left unset.
        /// </summary>
        private void Load_Settings()
        {
            try
            {
                // Import has to run first so that every later read of SETTINGS.CURRENT sees the
                // stored values instead of whatever was in memory.
                SETTINGS.Import();

                // Each spinner's selected position is the stored relay or channel number, so item
                // order in each spinner adapter must match the numbering used by the settings.
                spinnerLeftMotor.SetSelection(SETTINGS.CURRENT.BRAKE_TESTER_LEFT_MOTOR_RELAY);
                spinnerRightMotor.SetSelection(SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_MOTOR_RELAY);
                spinnerReverseLeftMotor.SetSelection(SETTINGS.CURRENT.BRAKE_TESTER_REVERSE_LEFT_MOTOR_RELAY);
                spinnerReverseRightMotor.SetSelection(SETTINGS.CURRENT.BRAKE_TESTER_REVERSE_RIGHT_MOTOR_RELAY);

                spinnerLeftPresence.SetSelection(SETTINGS.CURRENT.BRAKE_TESTER_LEFT_PRESENCE_CHANNEL);
                spinnerRightPresence.SetSelection(SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_PRESENCE_CHANNEL);

                spinnerLeftCounter.SetSelection(SETTINGS.CURRENT.BRAKE_TESTER_LEFT_COUNTER);
                spinnerRightCounter.SetSelection(SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_COUNTER);

                spinnerLeftForceChannel.SetSelection(SETTINGS.CURRENT.BRAKE_TESTER_LEFT_FORCE_CHANNEL);
                spinnerRightForceChannel.SetSelection(SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_FORCE_CHANNEL);

                // These numeric settings are shown with the default ToString, so the culture used
                // for formatting is the one Save_Settings must be able to parse back.
                txtMinimumBrakeForce.Text = SETTINGS.CURRENT.MINIMUM_BRAKE_FORCE.ToString();
                txtMinimumBrakeTime.Text = SETTINGS.CURRENT.MINIMUM_BRAKE_TIME.ToString();

                txtVehicleDetectionTime.Text = SETTINGS.CURRENT.VEHICLE_DETECTION_TIME.ToString();

                txtMinimumPulses.Text = SETTINGS.CURRENT.BRAKE_TESTER_MINIMUM_PULSES.ToString();

                txtResultsDisplayTime.Text = SETTINGS.CURRENT.RESULTS_DISPLAY_TIME.ToString();

                txtRollingResistanceTime.Text = SETTINGS.CURRENT.ROLLING_RESISTANCE_TIME.ToString();

                txtOvalityPreparationTime.Text = SETTINGS.CURRENT.OVALITY_PREPARATION_TIME.ToString();

                txtOvalityTime.Text = SETTINGS.CURRENT.OVALITY_TIME.ToString();

                txtOvalityMinForce.Text = SETTINGS.CURRENT.OVALITY_LIGHT_VEHICLE_MINIMUM_FORCE.ToString();

                txtOvalityMaxForce.Text = SETTINGS.CURRENT.OVALITY_LIGHT_VEHICLE_MAXIMUM_FORCE.ToString();

                spinnerEmergencyStop.SetSelection(SETTINGS.CURRENT.EMERGENCY_STOP_CHANNEL);

                //SUSPENSION

                spinnerSuspensionLeftMotor.SetSelection(SETTINGS.CURRENT.SUSPENSION_LEFT_MOTOR_RELAY);
                spinnerSuspensionRightMotor.SetSelection(SETTINGS.CURRENT.SUSPENSION_RIGHT_MOTOR_RELAY);

                spinnerLeftWeightChannel.SetSelection(SETTINGS.CURRENT.SUSPENSION_LEFT_WEIGHT_CHANNEL);
                spinnerRightWeightChannel.SetSelection(SETTINGS.CURRENT.SUSPENSION_RIGHT_WEIGHT_CHANNEL);

                txtSuspensionMinimumWeight.Text = SETTINGS.CURRENT.SUSPENSION_MINIMUM_WEIGHT.ToString();

                txtSuspensionWeightOscillation.Text = SETTINGS.CURRENT.SUSPENSION_WEIGHT_OSCILLATION.ToString();

                txtSuspensionReadTime.Text = SETTINGS.CURRENT.SUSPENSION_READ_TIME.ToString();

                //SIDESLIP
                spinnerSidelipChannel.SetSelection(SETTINGS.CURRENT.SIDESLIP_CHANNEL);

                txtSideslipMinimumDisplacement.Text = SETTINGS.CURRENT.SIDESLIP_MINIMUM_DISPLACEMENT.ToString();

                txtSideslipReadTime.Text = SETTINGS.CURRENT.SIDESLIP_READ_TIME.ToString();

                //PAD
                txtPadIp.Text = SETTINGS.CURRENT.PAD_IP;

                txtPadPort.Text = SETTINGS.CURRENT.PAD_PORT.ToString();
                txtDiscardedDatagrams.Text = SETTINGS.CURRENT.PAD_DISCARDED_DATAGRAMS.ToString();
                txtPadFrequency.Text = SETTINGS.CURRENT.PAD_FREQUENCY.ToString();
                txtPadAverageSamples.Text = SETTINGS.CURRENT.PAD_AVERAGE_SAMPLES.ToString();



                // Selecting the language spinner can also reach spinner_ItemSelected's Language
                // case, which reloads the UI text.
                spinnerLanguage.SetSelection(SETTINGS.CURRENT.LANGAUGE);

                // Only connects when no link is open, so reopening the settings screen does not
                // drop a working connection.
                if (!PAD.isConnected())
                {
                    PAD.Connect();
                }
                PAD.UpdateStatusRequestTime(-1);



            }
            catch (System.Exception err) { DEBUG.Exception(err); }




        }

        /// <summary>
        /// Copies the text-box values into SETTINGS.CURRENT, saves them, and restarts the PAD link.
        /// Spinner values are not read here, because spinner_ItemSelected has already stored each
        /// selection the moment it changed.
        /// </summary>
        private void Save_Settings()
        {
            try
            {

                // Int32.TryParse sets its out argument to 0 whenever parsing fails. An empty or
                // non-numeric box such as "abc" therefore overwrites the setting with 0 instead of
                // keeping the old value.
                Int32.TryParse(txtMinimumBrakeTime.Text, out SETTINGS.CURRENT.MINIMUM_BRAKE_TIME);

                Int32.TryParse(txtMinimumBrakeForce.Text, out SETTINGS.CURRENT.MINIMUM_BRAKE_FORCE);

                Int32.TryParse(txtVehicleDetectionTime.Text, out SETTINGS.CURRENT.VEHICLE_DETECTION_TIME);

                Int32.TryParse(txtMinimumPulses.Text, out SETTINGS.CURRENT.BRAKE_TESTER_MINIMUM_PULSES);

                Int32.TryParse(txtResultsDisplayTime.Text, out SETTINGS.CURRENT.RESULTS_DISPLAY_TIME);

                Int32.TryParse(txtRollingResistanceTime.Text, out SETTINGS.CURRENT.ROLLING_RESISTANCE_TIME);

                Int32.TryParse(txtOvalityPreparationTime.Text, out SETTINGS.CURRENT.OVALITY_PREPARATION_TIME);

                Int32.TryParse(txtOvalityTime.Text, out SETTINGS.CURRENT.OVALITY_TIME);

                Int32.TryParse(txtOvalityMinForce.Text, out SETTINGS.CURRENT.OVALITY_LIGHT_VEHICLE_MINIMUM_FORCE);

                Int32.TryParse(txtOvalityMaxForce.Text, out SETTINGS.CURRENT.OVALITY_LIGHT_VEHICLE_MAXIMUM_FORCE);

                //SUSPENSION
                Int32.TryParse(txtSuspensionMinimumWeight.Text, out SETTINGS.CURRENT.SUSPENSION_MINIMUM_WEIGHT);

                Int32.TryParse(txtSuspensionWeightOscillation.Text, out SETTINGS.CURRENT.SUSPENSION_WEIGHT_OSCILLATION);

                Int32.TryParse(txtSuspensionReadTime.Text, out SETTINGS.CURRENT.SUSPENSION_READ_TIME);

                //SIDESLIP

                UTILS.TryParseDouble(txtSideslipMinimumDisplacement.Text, out SETTINGS.CURRENT.SIDESLIP_MINIMUM_DISPLACEMENT);

                Int32.TryParse(txtSideslipReadTime.Text, out SETTINGS.CURRENT.SIDESLIP_READ_TIME);

                //PAD
                SETTINGS.CURRENT.PAD_IP = txtPadIp.Text;

                // A port typed as "" or "x" becomes 0 through the TryParse rule above, and that
                // value is what the reconnect below uses.
                Int32.TryParse(txtPadPort.Text, out SETTINGS.CURRENT.PAD_PORT);
                Int32.TryParse(txtDiscardedDatagrams.Text, out SETTINGS.CURRENT.PAD_DISCARDED_DATAGRAMS);
                Int32.TryParse(txtPadFrequency.Text, out SETTINGS.CURRENT.PAD_FREQUENCY);
                Int32.TryParse(txtPadAverageSamples.Text, out SETTINGS.CURRENT.PAD_AVERAGE_SAMPLES);

                // The sample count is forced to at least 1. An entry of "0", "-3" or anything
                // unparseable is stored as 1, so later code that averages over this many samples
                // always has a positive count.
                if (SETTINGS.CURRENT.PAD_AVERAGE_SAMPLES < 1)
                {
                    SETTINGS.CURRENT.PAD_AVERAGE_SAMPLES = 1;
                }


                // Export runs only after every field, including the clamp above, has been updated,
                // so the file holds the complete new set.
                SETTINGS.Export();

                // Reconnects with the newly saved address, port and status period (Connect closes
                // an open link first).
                PAD.Connect();


            }
            catch (System.Exception err) { DEBUG.Exception(err); }


        }

        /// <summary>
        /// Shared handler for every settings spinner. It uses the spinner's Tag string to choose
        /// which SETTINGS.CURRENT field receives the zero-based position. A tag that matches no
        /// case changes no setting, but the selected item's text is still recoloured black
        /// afterwards. A spinner with no Tag throws on ToString and the exception is logged.
        /// </summary>
        private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                Spinner spinner = (Spinner)sender;

                // Tags are compared exactly and case-sensitively, so each Tag set on a spinner
                // must match one of these literals.
                switch (spinner.Tag.ToString())
                {
                    case "LeftMotor":
                        // The value stored is the item position, not the item's text. For example,
                        // picking the third entry stores 2.
                        SETTINGS.CURRENT.BRAKE_TESTER_LEFT_MOTOR_RELAY = e.Position;
                        
                        break;

                    case "RightMotor":
                        SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_MOTOR_RELAY = e.Position;
                        
                        break;

                    case "ReverseLeftMotor":
                        SETTINGS.CURRENT.BRAKE_TESTER_REVERSE_LEFT_MOTOR_RELAY = e.Position;

                        break;

                    case "ReverseRightMotor":
                        SETTINGS.CURRENT.BRAKE_TESTER_REVERSE_RIGHT_MOTOR_RELAY = e.Position;

                        break;

                    case "LeftPresence":
                        SETTINGS.CURRENT.BRAKE_TESTER_LEFT_PRESENCE_CHANNEL = e.Position;
                        break;

                    case "RightPresence":
                        SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_PRESENCE_CHANNEL = e.Position;
                        break;

                    case "LeftCounter":
                        SETTINGS.CURRENT.BRAKE_TESTER_LEFT_COUNTER = e.Position;
                        break;

                    case "RightCounter":
                        SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_COUNTER = e.Position;
                        break;

                    case "LeftForce":
                        SETTINGS.CURRENT.BRAKE_TESTER_LEFT_FORCE_CHANNEL = e.Position;
                        break;

                    case "RightForce":
                        SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_FORCE_CHANNEL = e.Position;
                        break;

                    case "SuspensionLeftMotor":
                        SETTINGS.CURRENT.SUSPENSION_LEFT_MOTOR_RELAY = e.Position;

                        break;

                    case "SuspensionRightMotor":
                        SETTINGS.CURRENT.SUSPENSION_RIGHT_MOTOR_RELAY = e.Position;

                        break;

                    case "SuspensionLeftWeightChannel":
                        SETTINGS.CURRENT.SUSPENSION_LEFT_WEIGHT_CHANNEL = e.Position;
                        break;

                    case "SuspensionRightWeightChannel":
                        SETTINGS.CURRENT.SUSPENSION_RIGHT_WEIGHT_CHANNEL = e.Position;
                        break;
                    case "SideslipChannel":
                        SETTINGS.CURRENT.SIDESLIP_CHANNEL = e.Position;
                        break;

                    // Language is the only case with a side effect beyond storing the value: it
                    // reloads the UI strings straight away for the new index.
                    case "Language":
                        SETTINGS.CURRENT.LANGAUGE = e.Position;
                        Load_Language();
                        break;

                    case "EmergencyStop":
                        SETTINGS.CURRENT.EMERGENCY_STOP_CHANNEL = e.Position;
                        break;
                }

                ((TextView)spinner.GetChildAt(0)).SetTextColor(Android.Graphics.Color.Black);

            }
            catch (System.Exception err) { DEBUG.Exception(err); }
        }

        /// <summary>
        /// Opens the language file picker. Any exception it raises is logged instead of propagated.
        /// </summary>
        void BtnLoadLanguage_Click(object sender, EventArgs e)
        {
            try
            {
                PickLanguageFile();
            }
            catch (System.Exception err) { DEBUG.Exception(err); }
        }

        /// <summary>
        /// Turns the number typed as the PAD serial into the service-name pattern held in the
        /// serial field, then starts a network search for it. Input that does not parse as an Int32
        /// leaves serial unchanged and starts no search.
        /// </summary>
        void BtnPadIp_Click(object sender, EventArgs e)
        {
            try
            {

                string newSerial = txtPadSerial.Text;

                Int32 newSerNum;

                // The original text is kept instead of the parsed number, so leading zeros the
                // user typed are preserved.
                if (Int32.TryParse(newSerial, out newSerNum))
                {
                    serial = newSerial;

                    // Left-pads with zeros to five characters. For example, "42" becomes "00042",
                    // while "123456" is already longer than five and stays as it is.
                    for (int i = serial.Length; i < 5; i++)
                    {
                        serial = ("0" + serial);
                    }
                    // The prefix is uppercase, so it matches the upper-cased display names
                    // compared in EnumerateAllServicesFromAllHosts. "42" ends up as
                    // "PADRTX-B-00042".
                    serial = ("PADRTX-B-" + serial);

                    // The returned Task is not awaited, so the click handler returns straight away
                    // and the search result arrives later through RunOnUiThread.
                    EnumerateAllServicesFromAllHosts();


                }

            }
            catch (System.Exception err) { DEBUG.Exception(err); }
        }
        /// <summary>
        /// Browses every Zeroconf domain, resolves all hosts, and writes the IP of the first host
        /// whose display name contains serial into txtPadIp. If no host matches, it shows a toast
        /// instead. The address only reaches SETTINGS.CURRENT when Save_Settings reads the box.
        /// </summary>
        public async Task EnumerateAllServicesFromAllHosts()
        {
            try
            {
                WifiManager wifi = (WifiManager)ApplicationContext.GetSystemService(Context.WifiService);
                // Android Wi-Fi drops incoming multicast packets unless a multicast lock is held.
                // The mDNS browse below needs them, so the lock is taken for the whole search.
                WifiManager.MulticastLock mlock = wifi.CreateMulticastLock("Zeroconf lock");
                try
                {
                    mlock.Acquire();

                    // The browse returns groups keyed by domain, and only the keys are passed on
                    // to ResolveAsync.
                    var domains = await ZeroconfResolver.BrowseDomainsAsync();

                    var responses = await ZeroconfResolver.ResolveAsync(domains.Select(g => g.Key));

                    bool encontrado = false;

                    foreach (IZeroconfHost resp in responses)
                    {

                        // Upper-casing the name makes the match case-insensitive on the host side.
                        // Contains rather than equality means the name only has to include the
                        // serial string.
                        if (resp.DisplayName.ToUpper().Contains(serial))
                        {
                            // View changes are posted to the UI thread so they are safe whichever
                            // thread the await resumes on.
                            RunOnUiThread(() => txtPadIp.Text = resp.IPAddress);
                            encontrado = true;

                            break;

                        }

                    }

                    // Entry 67 of the loaded language table is shown when nothing matched,
                    // including when the browse returns no hosts at all.
                    if (!encontrado)
                    {
                        RunOnUiThread(() => Toast.MakeText(this, LANGUAGE.Get_Entrie(67), ToastLength.Short).Show());
                    }
                }
                finally
                {
                    // Released in finally, so the lock is freed even if browsing or resolving
                    // throws.
                    mlock.Release();
                }
            }
            catch (System.Exception err) { DEBUG.Exception(err); }
	    }

        /// <summary>
        /// Treats the keyboard's editor action on the password box the same as pressing the accept
        /// button.
        /// </summary>
        void TxtPassword_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Leaving Handled false lets the default editor-action handling run as well as this
            // handler.
            e.Handled = false;
            try
            {
                // Passes null event arguments, which Button_Accept_Password_Click does not read.
                Button_Accept_Password_Click(this, null);
            }
            catch (System.Exception err) { DEBUG.Exception(err); }
        }

        /// <summary>
        /// Opens the settings screen through Open_Settings(true) only when the password box text
        /// matches the fixed literal exactly.
        /// </summary>
        private void Button_Accept_Password_Click(object sender, EventArgs e)
        {
            try
            {
                // Equals is an ordinal, case-sensitive comparison, so surrounding spaces or any
                // other characters cause a mismatch.
                if (txtPassword.Text.Equals("8520"))
                {
                    Open_Settings(true);
                }
                else
                {
                    // On a mismatch it shows language entry 68 as a long toast and leaves the
                    // screen unchanged.
                    RunOnUiThread(() => Toast.MakeText(this, LANGUAGE.Get_Entrie(68), ToastLength.Long).Show());

                    return;
                }
            }
            catch (System.Exception err) { DEBUG.Exception(err); }
        }
    }
}
