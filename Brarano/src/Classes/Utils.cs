/*
 * Culture-aware number parsing and formatting, plus small string and delay helpers, reached
 * through one shared instance whose Initialize must run before its catch blocks can log.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Brarano.Classes
{
    internal class Utils
    {
        // Singleton ***********************************************
        private static Utils _Instance = new Utils();
        public static Utils Instance { get { return _Instance; } }

        // Variables de clase ******************************************
        Debug_Manager DEBUG;

        private Utils()
        {
            
        }

        public void Initialize()
        {
            try
            {
                DEBUG = Debug_Manager.Instance;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Rewrites every comma and dot to the current culture's decimal separator before parsing,
        /// so "3.5" and "3,5" both give 3.5 in either culture; unparseable or null input returns
        /// defaultValue.
        /// </summary>
        public double ToDouble(string value = "", double defaultValue = 0)
        {
            try
            {
                if (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator.Equals("."))
                {
                    value = value.Replace(",", ".");
                }
                else
                {
                    value = value.Replace(".", ",");
                }

                if (double.TryParse(value, out double result))
                {
                    return result;
                }

                return defaultValue;
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
                return defaultValue;
            }
        }

        public bool TryParseDouble(string value, out double Result)
        {
            try
            {
                if (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator.Equals("."))
                {
                    value = value.Replace(",", ".");
                }
                else
                {
                    value = value.Replace(".", ",");
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
            
            return double.TryParse(value, out Result);
        }

        /// <summary>
        /// Unwraps a nullable: true with its value, or false with 0.
        /// </summary>
        public bool DoubleIsNotNull(double? value, out double result)
        {
            bool toReturn = false;
            result = 0;
            try
            {
                if (value != null)
                {
                    result = value.Value;
                    toReturn = true;
                }
            }
            catch
            {
                
            }

            return toReturn;
        }

        /// <summary>
        /// Formats with 0 to 4 fixed decimals in the current culture; any other count returns an
        /// empty string. Example: 2.456 with 2 gives 2.46 or 2,46.
        /// </summary>
        public string DoubleToString(Double Value, int deciamls = 0)
        {
            string res = "";
            try
            {
                switch (deciamls)
                {
                    case 0:
                        res = string.Format("{0:0}", Value);
                        break;
                    case 1:
                        res = string.Format("{0:0.0}", Value);
                        break;
                    case 2:
                        res = string.Format("{0:0.00}", Value);
                        break;
                    case 3:
                        res = string.Format("{0:0.000}", Value);
                        break;
                    case 4:
                        res = string.Format("{0:0.0000}", Value);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return res;
        }

        /// <summary>
        /// As async void it returns to the caller at the await, so the caller is not delayed.
        /// </summary>
        public async void wait(int milliseconds)
        {
            await Task.Delay(milliseconds);
        }

        /// <summary>
        /// Drops every char.IsWhiteSpace character, including tabs and newlines.
        /// </summary>
        public string RemoveWhitespace(string input)
        {
            return new string(input.ToCharArray()
                .Where(c => !char.IsWhiteSpace(c))
                .ToArray());
        }
    }
}
