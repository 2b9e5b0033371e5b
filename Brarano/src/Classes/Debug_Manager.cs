using System;
using System.Globalization;

namespace Brarano.Classes
{  
    /// <summary>
    /// Process-wide singleton. The constructor is private, so Instance is the only object that
    /// exists.
    /// </summary>
    public class Debug_Manager
    {
        public static Debug_Manager Instance { get; } = new Debug_Manager();
        //Manejo de eventos de excepciones Lanzadas
        public static event Exceptions ExceptionsRised;
        public delegate void Exceptions(string text);
        //Variables
        private readonly object LOG_LOCK = new object();

        /// <summary>
        /// Private so callers must go through Instance.
        /// </summary>
        private Debug_Manager()
        {
            /* Initialize Object */
        }

        /// <summary>
        ///     Método para Escribir en consola.
        ///     <param name="message">Mensaje</param>
        /// </summary>
        public void Console(string message)
        {
            // The invariant culture keeps the timestamp format the same on every device locale.
            System.Console.WriteLine(DateTime.Now.ToString(CultureInfo.InvariantCulture) + "   " + message);
        }

        /// <summary>
        ///     Método para controlar Excepiones y mostrarlas por consola
        ///     <param name="message">Excepción</param>
        /// </summary>
        private void Console_Write(string message)
        {
            try
            {
                System.Console.WriteLine(message);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     Método para obtener la excepción y controlarla
        ///     <param name="exception">Excepción</param>
        /// </summary>
        public void Exception(Exception exception)
        {
            //Escribe la excepción en consola
            try
            {
                // Failures while writing are swallowed, so reporting an exception never throws
                // back into the caller's catch block.
                System.Console.WriteLine(exception.ToString());
            }
            catch (Exception)
            {
                /* ignored */
            }
        }

        /// <summary>                         
        ///     Método para Escribir en el LOG
        ///     <param name="log_text">Texto</param>
        /// </summary>
        public void LOG(string log_text)
        {
        }
    }
}
