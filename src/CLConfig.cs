/*
 * Loads application settings from an XML startup file into private fields, which the read-only
 * properties expose, and can write a new Excel sheet name back to that same file. Each read or
 * save reloads the file from disk. A failure shows a message box instead of being thrown, so
 * callers get whatever values were set before it.
 */
using System;
using System.Xml;
using System.Windows.Forms;


namespace OutilAuditOPC
{
    public class CLConfig
    {
        private string _RootIHMP;
        private string _FichierDemarrage;
        private string _PathExport;
        private string _PathLog;
        private string _AdrIP;
        private string _PrefixeOPC;
 		private string _NomFeuilleExcel;
       
        
        /// <summary>
        /// The file is read right away, so the properties are filled as soon as the object exists.
        /// </summary>
        public CLConfig(string StartupFile)
        {
            _FichierDemarrage = StartupFile;
            LireParametresAppli();
        }
       
        public string PathIHMP
        {
            get {
                return _RootIHMP; 
            }
        }

        public string PathExport
        {
            get
            {
                return _PathExport;
            }


        }

        public string AdrIP
        {
            get {
                return _AdrIP; 
            }
        }

        public string NomFeuilleExcel
        {
            get 
            {
                return _NomFeuilleExcel;
            }
				}

        public string PathLog
        {
            get 
            {
                return _PathLog;
            }
				}

        public string PrefixeOPC
        {
            get
            {
                return _PrefixeOPC;
            }
        } 

		/// <summary>
		/// Only direct children of the root element are examined, matched by exact element name.
		/// Unknown names are skipped, and if a name repeats, the last one read wins.
		/// </summary>
		private void LireParametresAppli()
        {

            XmlDocument objXML = new XmlDocument();
            objXML.XmlResolver = null;
               // Valeurs par défaut
           _AdrIP = "127.0.0.1";
           _RootIHMP = @"\\127.0.0.1\IHMP\XmlData\";

				// Only the address and the root path have defaults. The other fields stay null
				// unless the file provides them.
				try
				{
					
					objXML.Load(_FichierDemarrage);

					foreach (XmlNode node in objXML.DocumentElement.ChildNodes)
					{

						switch (node.Name)
						{
							case "AdrIP":
								this._AdrIP = node.InnerText;
								break;

							case "RootIHMP":
								this._RootIHMP = node.InnerText;
								break;

							case "PathLog":
								this._PathLog= node.InnerText;
								break;
							case "RootExport":
								this._PathExport= node.InnerText;
								break;

               case "Prefixe":
                _PrefixeOPC = node.InnerText;
                break;

							case "NomFeuilleExcel":
								_NomFeuilleExcel = node.InnerText; 
								break;

							default:
								break;
						}
					}

				}

				catch ( Exception ex)
				{
					// A missing file, malformed XML or a document with no root element ends up
					// here. Fields assigned before the error keep their values.
					string message = "PB Lecture " + _FichierDemarrage + "\n" + ex.Message;
					MessageBox.Show(message);
				}
        
        }


        //Sauvegarde du nom de la feuille Excel dans le fichier de démarrage
        public void SauvegardeFeuilleExcel(string NomFeuille)
        {
            XmlDocument objXML = new XmlDocument();
            objXML.XmlResolver = null;

            try
            {

                objXML.Load(_FichierDemarrage);

                foreach (XmlNode node in objXML.DocumentElement.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "NomFeuilleExcel":
                            // The new name goes into the first NomFeuilleExcel child, and the
                            // whole document is saved. If no such element exists, nothing is
                            // written, and the NomFeuilleExcel property keeps its old value in
                            // either case.
                            XmlElement newElement = objXML.DocumentElement["NomFeuilleExcel"];
                            newElement.InnerText = NomFeuille;
                            objXML.Save(_FichierDemarrage);
                            break;

                        default:
                            break;
                    }
                }

            }

            catch (Exception ex)
            {
                string message = "PB Lecture " + _FichierDemarrage + "\n" + ex.Message;
                MessageBox.Show(message);
            }

        }

    }
}
