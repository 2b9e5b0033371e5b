using System;

namespace Brarano.Classes
{
    class Calibration_Formulas
    {
        public static Calibration_Formulas Instance { get; } = new Calibration_Formulas();

        Debug_Manager DEBUG;

        private Calibration_Formulas()
        { 
        }

        public void Initialize()
        {
            DEBUG = Debug_Manager.Instance;
        }

        /// <summary>
        /// Realiza la calibración dinámica de la fuerza por el método de punto cero
        /// y punto completo.
        /// </summary>
        /// <param name="zero_volts">Valor de voltaje para el punto cero.</param>
        /// <param name="current_volts">Valor de voltaje actual.</param>
        /// <param name="full_newtons">Valor en Newtons para el punto completo.</param>
        /// <returns>Facto de calibración.</returns>
        private double Full(double zero_volts, double current_volts, double full_newtons)
        {
            try
            {
                // The factor is volts per newton. Dividing doubles does not throw, so a
                // full_newtons of 0 yields Infinity or NaN rather than 0.
                return ((current_volts - zero_volts) / full_newtons);
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return 0;
        }
    }
}
