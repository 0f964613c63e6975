/*
 * Appends one comma-separated line per call to a per-day log file, named from a base name and
 * today's date.
 */
using System;
using System.Text;
using System.IO;
namespace ALTENIX.BL
{
    class LogWriter
    {

        /// <summary>
        /// Builds the name from the base name, an underscore, the date as eight year-month-day
        /// digits and ".Log", so a new file starts each day.
        /// </summary>
        static string LogFileName(string name) //Genarate name file
        {
            return string.Format("{0}_{1:yyyyMMdd}.Log", name, DateTime.Now);
        }
        public static void Write(string from, LogManager.Categories category, string msg, string path, string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(DateTime.Now.ToShortDateString().ToString());
            sb.Append("-");
            sb.Append(DateTime.Now.ToLongTimeString().ToString());
            sb.Append(", ");
            // Pads category to at least 6 characters and source to at least 13 so that fields line
            // up; longer values are not cut.
            sb.Append(category.ToString().PadRight(6, ' '));
            sb.Append(",");
            sb.Append(from.PadRight(13, ' '));
            sb.Append(",");
            sb.Append(msg);
            // Opens the file in append mode, which adds to an existing file or creates it. The
            // path and file name are joined with a backslash.
            StreamWriter streamWriter = new StreamWriter(path + "\\" + LogFileName(name), true);
            streamWriter.WriteLine(sb.ToString());
            streamWriter.Flush();
            streamWriter.Close();
        }




    }

}
