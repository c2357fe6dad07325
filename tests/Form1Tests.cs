/*
 * Drives Form1 without showing it: its private controls are reached by reflection on field names,
 * and clicks, mouse-ups and the workbook handler are raised by invoking protected or private
 * methods. Each test gets a fresh temp folder, made the working folder, that holds two collector
 * group files under XmlData and the OPC.SimaticNet address space. The form built in a test reads
 * these when it is constructed and when it connects. FormAvecLesTroisListes chains the helpers to
 * fill all three source lists and compute the differences.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ClassLibraryOutilsUtiles;
using OutilAuditOPC;
using Xunit;

// The tests change the working folder, which the shipped Params.xml's relative paths follow.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutilAuditOPC.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// A GUID in the name gives each test instance its own folder, so files left by one test
        /// never reach another.
        /// </summary>
        private readonly string _Dossier = Path.Combine(Path.GetTempPath(), "AuditOPC_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor moves the working folder, so Dispose can put it back.
        /// </summary>
        private readonly string _DossierInitial = Environment.CurrentDirectory;

        public Form1Tests()
        {
            Directory.CreateDirectory(Path.Combine(_Dossier, "XmlData"));
            // G1 and G2 hold TEMP_01 twice, one entry that is only a <<Source>> suffix, and one
            // name carrying that suffix; the collector test expects TEMP_01, PRESS_01, NIVEAU_02,
            // so suffixes are cut, emptied names dropped and duplicates kept once.
            File.WriteAllText(Path.Combine(_Dossier, "XmlData", "G1.xml"),
                "<G><V>TEMP_01</V><V>PRESS_01</V><V>&lt;&lt;Source&gt;&gt;Ligne1</V></G>");
            File.WriteAllText(Path.Combine(_Dossier, "XmlData", "G2.xml"),
                "<G><V>TEMP_01&lt;&lt;Source&gt;&gt;Ligne2</V><V>NIVEAU_02</V></G>");
            // OpcServer.Connect looks for <progId>.txt in the working folder; the bare PRESS_01
            // and the lower-case niveau_02 are there for the difference tests.
            File.WriteAllLines(Path.Combine(_Dossier, "OPC.SimaticNet.txt"),
                new[] { "S7:[COLDO]TEMP_01", "S7:[COLDO]niveau_02", "PRESS_01", "S7:[COLDO]VANNE_10" });
            // Set after every file is written; from here relative paths, the log folder included,
            // resolve into the temp folder.
            Environment.CurrentDirectory = _Dossier;
        }

        public void Dispose()
        {
            // Restored before the delete, so the folder being removed is no longer the process's
            // working folder.
            Environment.CurrentDirectory = _DossierInitial;
            Directory.Delete(_Dossier, true);
        }

        private static T Champ<T>(object objet, string nom)
        {
            // Reads a private instance field by name; a misspelt name gives a
            // NullReferenceException and a wrong T an InvalidCastException.
            return (T)objet.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objet);
        }

        private static void Clic(Form1 form, string bouton)
        {
            // Control.OnClick is looked up on the base type but dispatched virtually, so the
            // button's own OnClick runs and raises Click without any message loop.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Champ<Button>(form, bouton), new object[] { EventArgs.Empty });
        }

        private static string[] Liste(Form1 form, string liste)
        {
            return Champ<ListBox>(form, liste).Items.Cast<string>().ToArray();
        }

        private static void ChoixServeur(Form1 form, string serveur)
        {
            Champ<ComboBox>(form, "CBox_ServeursOPC").SelectedItem = serveur;
            Clic(form, "button1");
        }

        private static void ChargementClasseur(Form1 form, string fichier)
        {
            Champ<OpenFileDialog>(form, "_Ofd").FileName = fichier;
            // Calls the private ChargementFeuilles with a null sender, so the workbook named in
            // _Ofd loads without opening the dialog.
            typeof(Form1).GetMethod("ChargementFeuilles", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new System.ComponentModel.CancelEventArgs() });
        }

        private static void Go(Form1 form)
        {
            // PB_GO is driven through OnMouseUp rather than OnClick, as one left click at 0,0.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Champ<Button>(form, "PB_GO"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        [Fact]
        public void Start_TextesEtFeuilleDesParametres()
        {
            using (Form1 form = new Form1())
            {
                Assert.Equal("Audit OPC - ColDO - Predispo", form.Text);
                Assert.Equal("Connexion", Champ<Button>(form, "button1").Text);
                Assert.Equal("Serveur OPC", Champ<GroupBox>(form, "GrpOPC").Text);
                Assert.Equal("Predispo", Champ<TextBox>(form, "TB_FeuilleExcel").Text);
            }
        }

        [Fact]
        public void Start_TexteAbsentRendSaCle()
        {
            string fichier = Path.Combine(_Dossier, "Textes.xml");
            File.WriteAllText(fichier, "<TextesForms><Form Nom=\"Form1\" Texte=\"Titre\"><Button Nom=\"button1\">Connexion</Button></Form></TextesForms>");
            // XmlDocument.Load takes a URI, so the path goes in as a file URI; _Dossier is the log
            // folder if loading fails.
            ClassInitTextesListeForms textes = new ClassInitTextesListeForms(new Uri(fichier).AbsoluteUri, _Dossier);
            Assert.Equal("Titre", textes.TextesForm("Form1").Text);
            Assert.Equal("Connexion", textes.TextesForm("Form1").TexteButton("button1"));
            // label1 and ConnexionOK are absent from the file, so Texte returns the key itself;
            // Form2 is absent too, so its caption is its name.
            Assert.Equal("label1", textes.TextesForm("Form1").TexteLabel("label1"));
            Assert.Equal("ConnexionOK", textes.TextesForm("Form1").TexteMessage("ConnexionOK"));
            Assert.Equal("Form2", textes.TextesForm("Form2").Text);
        }

        [Fact]
        public void Collecteur_VariablesSansSuffixeNiDoublon()
        {
            using (Form1 form = new Form1())
            {
                Assert.Equal(new[] { "TEMP_01", "PRESS_01", "NIVEAU_02" }, Liste(form, "LBItemsColDO"));
                Assert.Equal("3", Champ<Label>(form, "NbreItemsColDo").Text);
                Assert.Equal(System.Drawing.Color.Green, Champ<Label>(form, "lb_EtatConnexionColDO").BackColor);
                Assert.Equal("Connexion OK", Champ<Label>(form, "lb_EtatConnexionColDO").Text);
            }
        }

        [Fact]
        public void Collecteur_Injoignable_RougeEtLigneDansLeLog()
        {
            // Without XmlData, CommError is true: ListGroupes returns null and writes a Collecteur
            // injoignable line to TextOut, which the test expects in the log with the form caption
            // as source.
            Directory.Delete(Path.Combine(_Dossier, "XmlData"), true);
            using (Form1 form = new Form1())
            {
                Assert.Empty(Liste(form, "LBItemsColDO"));
                Assert.Equal(System.Drawing.Color.Red, Champ<Label>(form, "lb_EtatConnexionColDO").BackColor);
                Assert.Equal("Connexion NOK", Champ<Label>(form, "lb_EtatConnexionColDO").Text);
            }
            // Single requires exactly one day-named *_Log.txt file in the temp folder.
            string log = File.ReadAllText(Directory.GetFiles(_Dossier, "*_Log.txt").Single());
            Assert.Contains("Audit OPC - ColDO - Predispo ; Collecteur injoignable", log);
        }

        [Fact]
        public void ConnexionOPC_ServeurPresentAbsentOuNonChoisi()
        {
            using (Form1 form = new Form1())
            {
                Clic(form, "button1");
                Assert.StartsWith("Impossible de créer une instance du serveur : ", Champ<Label>(form, "label1").Text);

                // No Schneider-Aut.OFS.txt exists, so Connect throws a COMException, expected as a
                // red Connexion NOK.
                ChoixServeur(form, "Schneider-Aut.OFS");
                Assert.Equal(System.Drawing.Color.Red, Champ<Label>(form, "Tb_EtatConnexion").BackColor);
                Assert.Equal("Connexion NOK", Champ<Label>(form, "Tb_EtatConnexion").Text);
                Assert.EndsWith("]OPC_E_NOTFOUND", Champ<Label>(form, "label1").Text);

                ChoixServeur(form, "OPC.SimaticNet");
                Assert.Equal(System.Drawing.Color.Green, Champ<Label>(form, "Tb_EtatConnexion").BackColor);
                Assert.Equal("Connexion OK", Champ<Label>(form, "Tb_EtatConnexion").Text);
            }
        }

        [Fact]
        public void ExplorationOPC_ItemsListesEtAjoutesAuGroupe()
        {
            using (Form1 form = new Form1())
            {
                // No server is connected yet; the browse must leave the list empty and the count
                // at 0.
                Clic(form, "PB_Browser");
                Assert.Empty(Liste(form, "LBItemsOPC"));
                Assert.Equal("0", Champ<Label>(form, "NbreItemsOPC").Text);

                ChoixServeur(form, "OPC.SimaticNet");
                Clic(form, "PB_Browser");
                string[] items = { "S7:[COLDO]TEMP_01", "S7:[COLDO]niveau_02", "PRESS_01", "S7:[COLDO]VANNE_10" };
                Assert.Equal(items, Liste(form, "LBItemsOPC"));
                Assert.Equal("4", Champ<Label>(form, "NbreItemsOPC").Text);
                // Every browsed ID is in the address space, so AddItems accepts all four, in
                // browse order.
                OPC.Data.OpcGroup groupe = Champ<OPC.Data.OpcGroup>(form, "_Grp");
                Assert.Equal("GrpLecture", groupe.Name);
                Assert.Equal(items, groupe.Items.Cast<string>().ToArray());

                // A second browse on the same connection replaces the group.
                Clic(form, "PB_Browser");
                // AddGroup refuses a name the connection already holds, so a new GrpLecture object
                // can appear only if the first group was removed; the cursor must be back to
                // Arrow.
                Assert.Equal(Cursors.Arrow, form.Cursor);
                Assert.NotSame(groupe, Champ<OPC.Data.OpcGroup>(form, "_Grp"));
            }
        }

        [Fact]
        public void ChargementPredispo_FeuillesDuClasseurOuRienSiIllisible()
        {
            string illisible = Path.Combine(_Dossier, "illisible.xls");
            // Plain text behind an .xls name makes the binary workbook reader fail when the
            // connection opens.
            File.WriteAllText(illisible, "pas un classeur");
            using (Form1 form = new Form1())
            {
                ComboBox feuilles = Champ<ComboBox>(form, "CB_FeuilleExcel");
                ChargementClasseur(form, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "predispo.xls"));
                // Sheets come in workbook order without the $ the connection appends; the first is
                // selected and copied into TB_FeuilleExcel.
                Assert.Equal(new[] { "Predispo", "Feuil2" }, feuilles.Items.Cast<string>().ToArray());
                Assert.Equal(0, feuilles.SelectedIndex);
                Assert.Equal("Predispo", Champ<TextBox>(form, "TB_FeuilleExcel").Text);

                ChargementClasseur(form, illisible);
                Assert.Empty(feuilles.Items);
            }
        }

        [Fact]
        public void Go_MnemoniquesDeLaColonne4OuRienSiFeuilleAbsente()
        {
            using (Form1 form = new Form1())
            {
                ChargementClasseur(form, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "predispo.xls"));
                Go(form);
                // OleDbDataAdapter.Fill turns the first row into column names, so only the rows
                // after it can reach the list.
                Assert.Equal(new[] { "VANNE_10", "DEBIT_10" }, Liste(form, "LBItemsSmploc"));
                Assert.Equal("2", Champ<Label>(form, "NbreItemsSmploc").Text);

                // A sheet the workbook lacks makes the connection throw, and the list must end up
                // empty rather than keep the earlier results.
                Champ<TextBox>(form, "TB_FeuilleExcel").Text = "Absente";
                Go(form);
                Assert.Empty(Liste(form, "LBItemsSmploc"));
            }
        }

        // Collector TEMP_01, PRESS_01, NIVEAU_02; OPC browsed; predispo VANNE_10, DEBIT_10.
        private static Form1 FormAvecLesTroisListes()
        {
            Form1 form = new Form1();
            ChoixServeur(form, "OPC.SimaticNet");
            Clic(form, "PB_Browser");
            // Filled directly, so the differences don't depend on predispo.xls.
            Champ<ListBox>(form, "LBItemsSmploc").Items.AddRange(new object[] { "VANNE_10", "DEBIT_10" });
            Clic(form, "PB_Diff");
            return form;
        }

        [Fact]
        public void Ecart_NomsSansItemOPCPrefixe()
        {
            using (Form1 form = FormAvecLesTroisListes())
            {
                // TEMP_01 and NIVEAU_02 each have an S7:[COLDO] item, the latter only in lower
                // case, while PRESS_01 exists only unprefixed; VANNE_10 has its item and DEBIT_10
                // none.
                Assert.Equal(new[] { "PRESS_01" }, Liste(form, "LBDiff"));
                Assert.Equal("1", Champ<Label>(form, "NbreItemsDiff").Text);
                Assert.Equal(new[] { "DEBIT_10" }, Liste(form, "LBDiffSmploc"));
                Assert.Equal("1", Champ<Label>(form, "NbreItemsDiffSmploc").Text);

                Champ<ListBox>(form, "LBItemsColDO").Items.Clear();
                Champ<ListBox>(form, "LBItemsSmploc").Items.Clear();
                // The OPC list is still full, yet both counts drop to 0: differences run only from
                // the source lists towards OPC.
                Clic(form, "PB_Diff");
                Assert.Equal("0", Champ<Label>(form, "NbreItemsDiff").Text);
                Assert.Equal("0", Champ<Label>(form, "NbreItemsDiffSmploc").Text);
            }
        }

        [Fact]
        public void Export_UnFichierParListe()
        {
            using (Form1 form = FormAvecLesTroisListes())
            {
                Clic(form, "PB_Export");
            }
            // Files are matched by name suffix and read in name order, so each export is checked
            // line by line whatever its prefix.
            Func<string, string[]> lignes = suffixe => Directory.GetFiles(_Dossier, "*_Export_" + suffixe + ".csv").OrderBy(f => f).SelectMany(File.ReadAllLines).ToArray();
            Assert.Equal(new[] { "S7:[COLDO]TEMP_01", "S7:[COLDO]niveau_02", "PRESS_01", "S7:[COLDO]VANNE_10" }, lignes("OPC"));
            Assert.Equal(new[] { "TEMP_01", "PRESS_01", "NIVEAU_02" }, lignes("ColdDO"));
            Assert.Equal(new[] { "PRESS_01" }, lignes("Diff_OPC_Coldo"));
            Assert.Equal(new[] { "DEBIT_10" }, lignes("Diff_OPC_PredispoSmploc"));
        }

        [Fact]
        public void Fin_FermeLaFenetre()
        {
            Form1 form = new Form1();
            // Shown first: a shown modeless form is disposed when it closes, which IsDisposed then
            // reveals.
            form.Show();
            Clic(form, "PB_Fin");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SauvegardeFeuilleExcel_RemplaceLeNomOuLaisseLeFichier()
        {
            string avec = Path.Combine(_Dossier, "Avec.xml");
            string sans = Path.Combine(_Dossier, "Sans.xml");
            File.WriteAllText(avec, "<Params><AdrIP>10.1.2.3</AdrIP><RootIHMP>Groupes</RootIHMP><NomFeuilleExcel>Feuil1</NomFeuilleExcel></Params>");
            File.WriteAllText(sans, "<Params><Prefixe>P</Prefixe></Params>");

            CLConfig config = new CLConfig(avec);
            // The file gets the new sheet name, while AdrIP and RootIHMP read at construction stay
            // on the object.
            config.SauvegardeFeuilleExcel("Predispo2");
            // A file with no NomFeuilleExcel element is left exactly as written.
            new CLConfig(sans).SauvegardeFeuilleExcel("Predispo2");
            Assert.Equal("10.1.2.3", config.AdrIP);
            Assert.Equal("Groupes", config.PathIHMP);

            XmlDocument doc = new XmlDocument();
            doc.Load(avec);
            Assert.Equal("Predispo2", doc.DocumentElement["NomFeuilleExcel"].InnerText);
            Assert.Equal("<Params><Prefixe>P</Prefixe></Params>", File.ReadAllText(sans));
        }
    }
}
