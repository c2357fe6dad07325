// Stand-in for Milavik.Collecteur, the client of the ColDO data collector server, which can't be
// had here. Only the members that Form1 calls. The collector is a folder (Params.xml RootIHMP):
// every *.xml file directly in it is one group, named after the file, and each child element of
// that file's root element is one variable, whose name is the element's inner text.
using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace Milavik.Collecteur
{
    public class WrapperDC
    {
        private string _PathIHMP;

        public WrapperDC(string pathIHMP, StringWriter textOut, string adrIP)
        {
            _PathIHMP = pathIHMP;
            TextOut = textOut;
        }

        public StringWriter TextOut { get; set; }

        public bool CommError
        {
            get { return !Directory.Exists(_PathIHMP); }
        }

        //!< Names of the groups, or null when the collector can't be reached.
        public void ListGroupes(ref ArrayList groupes)
        {
            if (CommError)
            {
                groupes = null;
                if (TextOut != null)
                    TextOut.WriteLine("Collecteur injoignable : dossier " + _PathIHMP + " introuvable");
                return;
            }
            string[] fichiers = Directory.GetFiles(_PathIHMP, "*.xml");
            Array.Sort(fichiers);
            groupes = new ArrayList();
            foreach (string fichier in fichiers)
                groupes.Add(Path.GetFileNameWithoutExtension(fichier));
        }

        public void ListVariables(string groupe, ref ArrayList variables)
        {
            XmlDocument objXML = new XmlDocument();
            objXML.XmlResolver = null;
            objXML.Load(Path.Combine(_PathIHMP, groupe + ".xml"));
            variables = new ArrayList();
            foreach (XmlNode node in objXML.DocumentElement.ChildNodes)
                if (node is XmlElement)
                    variables.Add(node.InnerText);
        }
    }

    public class Diagnostic
    {
        public Diagnostic(string nom, string chemin, StringWriter sortie)
        {
        }
    }

    public class ClientDC
    {
        public ClientDC(Diagnostic diagnostic, WrapperDC serveur, string nom)
        {
        }
    }
}
