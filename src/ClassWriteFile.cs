/*
 * Appends text lines to CSV export files whose names are built from the current date and time plus
 * an identifier given at construction.
 */
using System;
using System.IO;

namespace OutilAuditOPC
{
    public class ClassWriteFile
    {
        private string _MyFicExport;
        private StreamWriter _WriteExport;
        private string _Path;
        private string _Origine;
        private string _ID;
        

        //!< ClassWriteFile Constructor
        public ClassWriteFile(string pathFic, string ID)
        {
            //Load the path and file name
			if (pathFic != "") this._Path = pathFic + @"\";
			else this._Path = @"C:\temp\";
            // A null ID becomes an empty string, so file names then end in "_Export_.csv".
            if (ID != null)  this._ID = ID;
            else this._ID = "";
				
		}			
	


        //!< Write Function, used to write informations and error in a file
        public void writeFile(string message)
        {
            string heure;
            string minute;
            string jour;
            string mois;
            string annee;

            try
            {
                jour = DateTime.Today.Day.ToString();
                mois = DateTime.Today.Month.ToString();
                annee = DateTime.Today.Year.ToString();
                heure = DateTime.Now.Hour.ToString();
                minute = DateTime.Now.Minute.ToString();
                // Numbers are not zero-padded: day 5, month 3, hour 9, minute 7 and ID A give
                // "5_3_<year>_9-7_Export_A.csv". Calls within one minute share a file.
                _MyFicExport = _Path + jour + "_" + mois + "_" + annee + "_" + heure + "-" + minute + "_Export_"+ _ID+".csv";
                // The file is opened in append mode and closed after each line, so no handle stays
                // open between calls.
                _WriteExport = new StreamWriter(_MyFicExport, true);
                _WriteExport.WriteLine(message);
                _WriteExport.Close();
            }
            catch (Exception exp2)
            {
                System.Windows.Forms.MessageBox.Show(exp2.Message, "ClassWriteFile.writeFile", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        }

    }
}
