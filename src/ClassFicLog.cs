using System;
using System.IO;

namespace ClassLibraryOutilsUtiles
{
    public class ClassFicLog
    {
        private string _MyFicLog;
        private StreamWriter _WriteLog;
        private string _Path;

        //!< ClassFicLog Constructor
        public ClassFicLog(string pathLog)
        {
            //Load the path of the log folder
            if (pathLog != "") this._Path = pathLog + @"\";
            else this._Path = @"C:\temp\";
        }

        //!< Write Function, adds one dated line (source and message) to the log file of the day
        public void writeFile(string message, string source)
        {
            try
            {
                _MyFicLog = _Path + DateTime.Today.Day.ToString() + "_" + DateTime.Today.Month.ToString() + "_" + DateTime.Today.Year.ToString() + "_Log.txt";
                _WriteLog = new StreamWriter(_MyFicLog, true);
                _WriteLog.WriteLine(DateTime.Now.ToString() + " ; " + source + " ; " + message);
                _WriteLog.Close();
            }
            catch (Exception)
            {
                // A log that can't be written must not stop the caller.
            }
        }
    }
}
