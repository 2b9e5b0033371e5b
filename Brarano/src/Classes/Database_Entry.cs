/*
 * One saved test result as listed: the plate and timestamp taken from the result file's name, and
 * that file's full path.
 */
using System;
namespace Brarano.Classes
{
    public class Database_Entry
    {
        public Database_Entry(string licenseplate, DateTime date, string path)
        {
            this.Matricula = licenseplate;
            this.Fecha = date;
            this.FilePath = path;
        }
        public string Matricula { get; set; }

        public DateTime Fecha   { get; set; }

        public string FilePath { get; set; }
    }
}
