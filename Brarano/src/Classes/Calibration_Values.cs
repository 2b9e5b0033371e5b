/*
 * Serializable set of per-side zero voltages and factors for the brake tester, suspension and
 * sideslip. XmlSerializer builds it with the field initializers, so a loaded file lacking
 * SIDESLIP_RIGHT_CAL_ON_POSITIVE_VALUE keeps true.
 */
#pragma warning disable

namespace Brarano.Classes
{
    public class Calibration_Values
    {
        public double       BRAKE_TESTER_CAL_LEFT_VOLS_ZERO,
                            BRAKE_TESTER_CAL_LEFT_FACTOR,
                            BRAKE_TESTER_CAL_RIGHT_VOLS_ZERO,
                            BRAKE_TESTER_CAL_RIGHT_FACTOR;
        public double       SUSPENSION_CAL_LEFT_VOLS_ZERO,
                            SUSPENSION_CAL_LEFT_FACTOR,
                            SUSPENSION_CAL_RIGHT_VOLS_ZERO,
                            SUSPENSION_CAL_RIGHT_FACTOR;
        public double       SIDESLIP_RIGHT_CAL_FACTOR,
                            SIDESLIP_LEFT_CAL_FACTOR,
                            SIDESLIP_CAL_VOLS_ZERO;
        public bool         SIDESLIP_RIGHT_CAL_ON_POSITIVE_VALUE = true;
    }
}
