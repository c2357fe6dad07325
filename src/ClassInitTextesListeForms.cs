using System;
using System.Xml;

namespace ClassLibraryOutilsUtiles
{
    //!< Texts of the forms, read from TextesForms.xml:
    //!< <TextesForms><Form Nom="Form1" Texte="caption"><Label Nom="...">...</Label>
    //!< <Button Nom="...">...</Button><Message Nom="...">...</Message></Form></TextesForms>
    public class ClassInitTextesListeForms
    {
        private XmlDocument _Textes = new XmlDocument();

        //!< ClassInitTextesListeForms Constructor
        public ClassInitTextesListeForms(string fichierTextes, string pathLog)
        {
            _Textes.XmlResolver = null;
            try
            {
                _Textes.Load(fichierTextes);
            }
            catch (Exception ex)
            {
                new ClassFicLog(pathLog).writeFile("PB Lecture " + fichierTextes + " : " + ex.Message, "ClassInitTextesListeForms");
            }
        }

        //!< Texts of one form. A form that the file lacks gives its name as caption and every key as text.
        public ClassTextesForm TextesForm(string nomForm)
        {
            return new ClassTextesForm(nomForm, ClassTextesForm.Noeud(_Textes.DocumentElement, "Form", nomForm));
        }
    }

    public class ClassTextesForm
    {
        private string _NomForm;
        private XmlNode _Form;

        //!< ClassTextesForm Constructor
        public ClassTextesForm(string nomForm, XmlNode form)
        {
            this._NomForm = nomForm;
            this._Form = form;
        }

        public string Text
        {
            get
            {
                if (_Form != null && _Form.Attributes["Texte"] != null)
                    return _Form.Attributes["Texte"].Value;
                return _NomForm;
            }
        }

        public string TexteLabel(string nom)
        {
            return Texte("Label", nom);
        }

        public string TexteButton(string nom)
        {
            return Texte("Button", nom);
        }

        public string TexteMessage(string nom)
        {
            return Texte("Message", nom);
        }

        //!< A text that the file lacks comes back as its key.
        private string Texte(string type, string nom)
        {
            XmlNode node = Noeud(_Form, type, nom);
            return node != null ? node.InnerText : nom;
        }

        //!< The child of parent of that type whose Nom attribute is nom, or null.
        internal static XmlNode Noeud(XmlNode parent, string type, string nom)
        {
            if (parent != null)
                foreach (XmlNode node in parent.ChildNodes)
                    if (node.Name == type && node.Attributes["Nom"] != null && node.Attributes["Nom"].Value == nom)
                        return node;
            return null;
        }
    }
}
