/*
 * Compares three lists of variable names: the items an OPC server exposes, the variables read from
 * the collector through _ServeurDC, and the non-empty values in the fourth column of one sheet of
 * an Excel workbook. The constructor loads settings, localized texts and the log from XML files
 * beside the executable, connects to the collector and fills the ColDO list. The user then picks a
 * server, connects, browses it flat (which also adds every browsed item to a read group) and loads
 * a workbook sheet. The difference button lists ColDO names and Excel mnemonics that match no OPC
 * item once the configured prefix is added, and the export button writes the lists to four files.
 * Form fields carry the state between these steps, so connecting must come before browsing, and
 * both lists must be loaded before the difference means anything.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using OPC.Data;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using ClassLibraryOutilsUtiles; //INIT
using System.Data.OleDb;
using JalberexTools.Textes;
namespace OutilAuditOPC
{
    /// <summary>
    /// Description résumée de Form1.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        private OPC.Data.OpcServer _Server;
        /// <summary>
        /// ProgIDs shown in the server combo box; the constructor fills it with two fixed entries.
        /// </summary>
        private System.Collections.ArrayList _ListeServerOPC = new System.Collections.ArrayList();
        /// <summary>
        /// ProgID picked in the combo box and passed to Connect; it stays null until the user
        /// selects an entry, so connecting before that passes null to the server.
        /// </summary>
        private string _Idserver;
        private string _OpcPathWay;
        /// <summary>
        /// Filled by the flat browse and copied into LBItemsOPC; each element is shown through
        /// ToString.
        /// </summary>
        private System.Collections.ArrayList _ListeBrowserOPC;
        /// <summary>
        /// Read group made by ajoutItemsGroup; Connect sets it to null so that a group tied to a
        /// replaced server is never removed.
        /// </summary>
        private OPC.Data.OpcGroup _Grp;
        /// <summary>
        /// Path of the workbook chosen in the open dialog, used by the Excel sheet queries.
        /// </summary>
        private string _fichierPredispo;
        //CONFIG
        private CLConfig _ConfigAppli;

        //LOG
        private ClassFicLog _FicLog = null;
        private Milavik.Collecteur.ClientDC _ClientDC;
        /// <summary>
        /// Static, so it is shared by every instance of the form; each call to fInitComDC replaces
        /// it.
        /// </summary>
        private static Milavik.Collecteur.WrapperDC _ServeurDC;
        private ClassOutputString _OutputString = null;
        /// <summary>
        /// Distinct variable names from the collector, with each "&lt;&lt;Source&gt;&gt;" suffix
        /// cut off; the ColDO list box and its export are built from it.
        /// </summary>
        private List<String> _StrgVdcs;
        /// <summary>
        /// Non-empty fourth-column cells of the chosen sheet, rebuilt on each run of ExecuteGo.
        /// </summary>
        private List<String> _StrgMnemoSmploc;

        /// <summary>
        /// A single dialog kept for the form's lifetime, so ExecuteGo can read back the last chosen
        /// FileName.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog _Ofd = new System.Windows.Forms.OpenFileDialog();
        private ClassInitTextesListeForms _Forms = null;
        /// <summary>
        /// Set only when fInitComDC succeeds; it gates the loading of collector variables in the
        /// constructor.
        /// </summary>
        private bool _FlagComDC = false;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Tb_EtatConnexion;
        private System.Windows.Forms.Button PB_Fin;
        private System.Windows.Forms.Button PB_Browser;
        private System.Windows.Forms.ListBox LBItemsOPC;
        private System.Windows.Forms.ComboBox CBox_ServeursOPC;
        private System.Windows.Forms.Label lb_EtatConnexionColDO;
        private System.Windows.Forms.ListBox LBItemsColDO;
        private System.Windows.Forms.ListBox LBDiff;
        private System.Windows.Forms.Button PB_Diff;
        private System.Windows.Forms.Label lbNbreItemsOPC;
        private System.Windows.Forms.Label lbNbreItemsColDo;
        private System.Windows.Forms.Label lbNbreItemsDiff;
        private System.Windows.Forms.Button PB_Export;
        private System.Windows.Forms.Label NbreItemsOPC;
        private System.Windows.Forms.Label NbreItemsColDo;
        private System.Windows.Forms.Label NbreItemsDiff;
        private System.Windows.Forms.Label NbreItemsSmploc;
        private System.Windows.Forms.Label lbNbreItemsSmploc;
        private System.Windows.Forms.ListBox LBItemsSmploc;
        private System.Windows.Forms.Button PB_ChargementPredisSmploc;
        private System.Windows.Forms.TextBox TB_FeuilleExcel;
        private System.Windows.Forms.Label NbreItemsDiffSmploc;
        private System.Windows.Forms.Label lbNbreItemsDiffSmploc;
        private System.Windows.Forms.ListBox LBDiffSmploc;
        private System.Windows.Forms.Label lbFeuilleExcel;
        private System.Windows.Forms.GroupBox GrpColdo;
        private System.Windows.Forms.GroupBox GrpSmploc;
        private System.Windows.Forms.GroupBox GrpOPC;
        private System.Windows.Forms.GroupBox GrpEcart;
        private System.Windows.Forms.ComboBox CB_FeuilleExcel;
        private System.Windows.Forms.Button PB_GO;
        
        /// <summary>
        /// Variable nécéssaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructeur/Destructeur
        public Form1()
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();
            // Handlers are wired by hand here, apart from PB_Export, which the designer code
            // wires.
            button1.Click += new EventHandler(Connexion);
            PB_Fin.Click += new EventHandler(fctFin);
            PB_Browser.Click += new EventHandler(AccesExplorateurOPC);
            PB_Diff.Click += new EventHandler(TraitementEcart);
            PB_ChargementPredisSmploc.Click += new EventHandler(ChargementFichierPredispoSmploc);
            _ListeServerOPC.Add("OPC.SimaticNet");
            _ListeServerOPC.Add("Schneider-Aut.OFS");
            
            CBox_ServeursOPC.SelectedValueChanged += new EventHandler(CBox_ServeursOPC_SelectedValueChanged);
            CBox_ServeursOPC.Items.Clear();
            CB_FeuilleExcel.SelectedIndexChanged += new EventHandler(CB_FeuilleExcel_SelectedIndexChanged);
            PB_GO.MouseUp += new MouseEventHandler(PB_GO_MouseUp);

            // The box is read-only for the user; its text comes from the configured sheet name in
            // fInitEnvironnement or from the sheet combo box.
            TB_FeuilleExcel.Enabled = false;
            foreach (object item in _ListeServerOPC)
            {                
                CBox_ServeursOPC.Items.Add(item.ToString());
            }
            this.Cursor = Cursors.WaitCursor;
            // Must run first. It creates _ConfigAppli, _Forms and _FicLog, which fInitIHM,
            // fInitComDC and fChargementVdc all use.
            fInitEnvironnement();
            // Initialisation de l'IHM
            fInitIHM();

            // Collector variables are loaded only if the collector objects were built. The status
            // label text is set only on this path; if init fails, the label keeps the colour
            // fInitComDC left.
            if ( this.fInitComDC() != -1 ) _FlagComDC = true;
            if ( _FlagComDC ) 
                   if(this.fChargementVdc() != -1)
                    {
                        lb_EtatConnexionColDO.BackColor = System.Drawing.Color.Green;
                        lb_EtatConnexionColDO.Text = _Forms.TextesForm("Form1").TexteMessage("ConnexionOK");
                    }
                    else 
                    {
                        lb_EtatConnexionColDO.BackColor = System.Drawing.Color.Red;
                        lb_EtatConnexionColDO.Text = _Forms.TextesForm("Form1").TexteMessage("ConnexionNOK");
                    }
          
            // The list box is filled from _StrgVdcs even when loading returned -1, so it may show
            // a partial list or nothing.
            LBItemsColDO.Items.Clear();
            if (_StrgVdcs != null)
                foreach(string NomVdc in _StrgVdcs)
                {
                    LBItemsColDO.Items.Add(NomVdc);
                }
            NbreItemsColDo.Text = LBItemsColDO.Items.Count.ToString();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Bound to MouseUp rather than Click, so pressing the button with the keyboard does not
        /// start the sheet load. It needs a sheet name and a file path first.
        /// </summary>
        void PB_GO_MouseUp(object sender, MouseEventArgs e)
        {
            if (TB_FeuilleExcel.Text != "" && _fichierPredispo != "")
                this.ExecuteGo();                
        }
      

        void CB_FeuilleExcel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen sheet name into the read-only text box that ExecuteGo reads.
            TB_FeuilleExcel.Text  = CB_FeuilleExcel.SelectedItem.ToString();
        }

        void ChargementFichierPredispoSmploc(object sender, EventArgs e)
        {            
            // The handler is taken off before it is added, so ChargementFeuilles runs once a file.
            _Ofd.FileOk -= new System.ComponentModel.CancelEventHandler(ChargementFeuilles);
            _Ofd.FileOk += new System.ComponentModel.CancelEventHandler(ChargementFeuilles);
            _Ofd.AddExtension = true;
            _Ofd.DefaultExt = "xls";
            _Ofd.Multiselect = false;
            _Ofd.Filter = "fichier predispo (*.xls)|*.xls";
            _Ofd.RestoreDirectory = true;
            _Ofd.ShowDialog();
        }

        private void ChargementFeuilles(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The Excel list and the sheet choices are cleared before GetExcelSheetNames refills
            // the combo box. If the workbook cannot be read, both stay empty.
            _fichierPredispo = _Ofd.FileName;
            LBItemsSmploc.Items.Clear();
            CB_FeuilleExcel.Items.Clear();            
            string[] feuilles = GetExcelSheetNames(_fichierPredispo);
            if (feuilles == null || feuilles.Length == 0)
                return;
            // Choosing the first sheet raises SelectedIndexChanged, which copies that name into
            // TB_FeuilleExcel, so GO can run at once.
            if(CB_FeuilleExcel.Items.Count!=0)
                CB_FeuilleExcel.SelectedItem = CB_FeuilleExcel.Items[0];
        }
        /// <summary>
        /// Reads every row of the chosen sheet through the Jet OLE DB provider. It keeps each
        /// non-empty cell of the fourth column (index 3) in _StrgMnemoSmploc and shows them with
        /// their count.
        /// </summary>
        void ExecuteGo()
        {
            _fichierPredispo = _Ofd.FileName;
            OleDbConnection excelCon = null;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            try
            {                
                LBItemsSmploc.Items.Clear();
                // Excel 8.0 through Jet 4.0 reads .xls workbooks; this provider exists only for
                // 32-bit processes.
                excelCon = new OleDbConnection("provider=Microsoft.Jet.OLEDB.4.0;data source=" + _fichierPredispo + ";" + "Extended Properties=Excel 8.0;");
                if (excelCon != null)
                {
                    // A sheet is addressed as [Name$]. Any "]" is removed from the name so it
                    // cannot end the bracketed name early; for example "Feuil1" gives "select *
                    // from [Feuil1$]".
                    da = new OleDbDataAdapter("select * from [" + TB_FeuilleExcel.Text.Replace("]", "") + "$]", excelCon);
                    if (da != null)
                    {
                        excelCon.Open();
                        da.Fill(ds);
                        _StrgMnemoSmploc = new List<string>();
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // DBNull cells turn into "" and are skipped. A sheet with fewer than
                            // four columns throws here, and the catch below takes over.
                            if (dr[3].ToString() != "")                               
                                _StrgMnemoSmploc.Add(dr[3].ToString());                            
                        }
                        excelCon.Close();
                    }
                }
                if (_StrgMnemoSmploc != null)
                {
                    foreach (string item in _StrgMnemoSmploc)
                        LBItemsSmploc.Items.Add(item);
                    NbreItemsSmploc.Text = LBItemsSmploc.Items.Count.ToString();
                }
            }
            catch (Exception)
            {
                // On any failure the connection is closed and nothing is shown; the list stays
                // cleared and the count label keeps its old value.
                if (excelCon != null) excelCon.Close();
            }    
        }
        private void TraitementEcart(object sender, EventArgs e)
        {
            fCalculEcart();
        }
        private void CBox_ServeursOPC_SelectedValueChanged(object sender, EventArgs e)
        {
            _Idserver = CBox_ServeursOPC.SelectedItem.ToString();
        }

        private void AccesExplorateurOPC(object sender, System.EventArgs e)
        {
            this.fExtractionItemsOPC();
        }

        private void fctFin(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (System.Exception)
            {
                Close();
            }
        }

        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Méthodes de gestion de serveurs OPC   
		private void SetConfig(object sender, EventArgs e)
		{
		}

		private void Connexion(object sender, EventArgs e)
		{
			Connect();
		}

		public bool Connect() 
		{
			// Any previous server is disconnected and replaced, so only one connection exists at a
			// time.
			if ( _Server != null ) _Server.Disconnect();
			_Grp = null;
			_Server = new OPC.Data.OpcServer();         
			try 
			{
                    _Server.Connect(this._Idserver);
                    System.Threading.Thread.Sleep(500);
                    Tb_EtatConnexion.BackColor = System.Drawing.Color.Green;
                    Tb_EtatConnexion.Text = "Connexion OK";
                    Tb_EtatConnexion.Text = _Forms.TextesForm("Form1").TexteMessage("ConnexionOK");
			}
			catch ( System.Runtime.InteropServices.COMException ex ) 
			{ 
                // With _Server set back to null, browsing does nothing until a later Connect
                // succeeds.
                _Server.Disconnect();           
                _Server = null;
                string message;
				// COMException.ErrorCode is a signed int, so the HRESULT constants need an
				// unchecked cast to compare. The two known codes get their names in the message,
				// and any other code gets the exception text.
				if ( ex.ErrorCode == unchecked((int)0xC0040011) )   //	[OPC_E_NOTFOUND] 
					message = string.Format(_Forms.TextesForm("Form1").TexteMessage("PBCreerInstanceServerOPC")+"]OPC_E_NOTFOUND");
				else if ( ex.ErrorCode == unchecked((int)0x80040200) )  // CONNECT_E_NOCONNECTION
					message = string.Format(_Forms.TextesForm("Form1").TexteMessage("PBCreerInstanceServerOPC")+" : CONNECT_E_NOCONNECTION");
                else
					message = string.Format(_Forms.TextesForm("Form1").TexteMessage("PBCreerInstanceServerOPC")+" : {0} ", ex.Message);                                    
				label1.Text = message;
                Tb_EtatConnexion.BackColor = System.Drawing.Color.Red;
                Tb_EtatConnexion.Text = _Forms.TextesForm("Form1").TexteMessage("ConnexionNOK");
				return false;	
			}
			catch ( System.Exception ex ) 
			{         
					// For errors other than COM errors, _Server is kept and the connection status
					// label is left as it was.
					label1.Text = string.Format("Impossible de créer une instance du serveur : {0} ", ex.Message);
					return false;
            }
            return true;
		}

        private void PB_Export_Click(object sender, EventArgs e)
        {
            // Each writer is built from the export folder and a base name; the four files hold the
            // OPC items, the collector variables, and the two difference lists.
            ClassWriteFile ExportOPC = new ClassWriteFile(_ConfigAppli.PathExport, "OPC");
            ClassWriteFile ExportColdo = new ClassWriteFile(_ConfigAppli.PathExport, "ColdDO");
            ClassWriteFile ExportDiff = new ClassWriteFile(_ConfigAppli.PathExport, "Diff_OPC_Coldo");
            ClassWriteFile ExportDiffSmploc = new ClassWriteFile(_ConfigAppli.PathExport, "Diff_OPC_PredispoSmploc");
            this.Cursor = Cursors.WaitCursor;
            foreach (string ItemOPC in LBItemsOPC.Items)
            {
                ExportOPC.writeFile(ItemOPC);
            }
            // Exports what the difference lists show now, so fCalculEcart must run first for these
            // files to be current.
            foreach (string ItemDiff in LBDiff.Items)
            {
                ExportDiff.writeFile(ItemDiff);
            }
            if (_StrgVdcs != null)
                foreach (string ItemColdo in _StrgVdcs)
                {
                    ExportColdo.writeFile(ItemColdo);
                }
            foreach (string ItemDiffSmploc in LBDiffSmploc.Items)
            {
                ExportDiffSmploc.writeFile(ItemDiffSmploc);
            }
            this.Cursor = Cursors.Arrow;
        }
      
		/// <summary>
		/// Creates an active group named "GrpLecture" with a 500 ms update rate. It then builds one
		/// item definition per listed OPC item, using the list index as the client handle, and adds
		/// the items to the group. The group of the previous call is removed first, as the server
		/// refuses a second group of the same name.
		/// </summary>
		public void ajoutItemsGroup() 
		{
            if (_Grp != null) _Grp.Remove(false);
            _Grp = _Server.AddGroup("GrpLecture", true, 500);

            OPCItemDef[] itemDefs = new OPCItemDef[LBItemsOPC.Items.Count];
            OPCItemResult[] results;
            for (int i = 0; i < LBItemsOPC.Items.Count; i++) //j'ajoute la variable de handle
            {
                // The list index becomes the client handle, so item results can be mapped back to
                // the LBItemsOPC rows. VT_EMPTY asks the server to supply values in its own
                // canonical type.
                itemDefs[i] = new OPCItemDef(LBItemsOPC.Items[i].ToString(), true, i, System.Runtime.InteropServices.VarEnum.VT_EMPTY);
            }
            // The per-item results are not read here.
            _Grp.AddItems(itemDefs, out results);
		}
	#endregion
        #region Methodes Privees

        /// <summary>
        /// Builds the collector wrapper and client and colours the ColDO status label from
        /// CommError. It returns 0 even when CommError is set, and returns -1 only if building
        /// throws; the message is then logged.
        /// </summary>
        private int fInitComDC()
        {
            try
            {
                //Objet:initialisation du serveur ColdDO
                _ServeurDC = new Milavik.Collecteur.WrapperDC(_ConfigAppli.PathIHMP, _OutputString,_ConfigAppli.AdrIP);
                // The output object is made after the wrapper and then attached through TextOut,
                // so the wrapper's later text goes to the log file under the form's title.
                _OutputString = new ClassOutputString(_FicLog, this.Text);
                _ServeurDC.TextOut = _OutputString;
                //Objet:initialisation du client ColdDO.
                _ClientDC = new Milavik.Collecteur.ClientDC( new Milavik.Collecteur.Diagnostic("OutilAnimColDO",
                         "", _OutputString), _ServeurDC, "Outil Anim ColDO");
                if (_ServeurDC.CommError)
                    lb_EtatConnexionColDO.BackColor = System.Drawing.Color.Red;
                else
                    lb_EtatConnexionColDO.BackColor = System.Drawing.Color.Green;
                return 0;
            }
            catch (Exception ex)
            {
                _FicLog.writeFile(ex.Message, "fInitComDC");
                return -1;
            }
        }

        private void fInitEnvironnement()
        {
            string Arg = "";
            if (Arg != "")
            {
                CultureInfo Culture = new CultureInfo(Arg);
                Thread.CurrentThread.CurrentCulture = Culture;
                Thread.CurrentThread.CurrentUICulture = Culture;
            }
            Assembly Ass = Assembly.GetExecutingAssembly();
            AssemblyName aName = Ass.GetName();

            int lenAssName = (aName.CodeBase.Length - aName.Name.Length) - 4;
            String path = aName.CodeBase;
            char[] PathARI = new char[lenAssName];
            path.CopyTo(0, PathARI, 0, lenAssName);

            String pathApplication = new string(PathARI);
            // Params.xml and TextesForms.xml are looked up in that folder; the log folder comes
            // from the settings, so settings load first.
            _ConfigAppli = new CLConfig(pathApplication+"Params.xml");
            _Forms = new ClassInitTextesListeForms(pathApplication + "TextesForms.xml",_ConfigAppli.PathLog);
            _FicLog = new ClassFicLog(_ConfigAppli.PathLog);
            TB_FeuilleExcel.Text = _ConfigAppli.NomFeuilleExcel;                
        }

        /// <summary>
        /// Collects variable names from every group the collector lists. Each name passes through
        /// fExtractionVdcItemOPC, and empty names and duplicates are dropped. It returns 0 on
        /// success, or -1 if the group list is null or an exception is logged.
        /// </summary>
        private int fChargementVdc()
        {
            ArrayList ArrtGrpes = null;
            ArrayList ArrtVdcs = null;
            string VdcName;
            try
            {
                {
                    // The list is made new before the calls, so a failure leaves an empty or
                    // partial list rather than null.
                    this._StrgVdcs = new List<string>();
                    _ServeurDC.ListGroupes(ref ArrtGrpes);
                    if (ArrtGrpes == null)
                        return -1;
                    foreach (string NameGrpe in ArrtGrpes)
                    {
                        _ServeurDC.ListVariables(NameGrpe, ref ArrtVdcs);
                        if (ArrtVdcs != null)
                            foreach (string node in ArrtVdcs)
                            {
                                VdcName = fExtractionVdcItemOPC(node);
                                // Contains is a linear search, so loading n names costs about n²/2
                                // comparisons.
                                if (!_StrgVdcs.Contains(VdcName) && VdcName != "")
                                    _StrgVdcs.Add(VdcName);
                            }

                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                _FicLog.writeFile(ex.Message, "fChargementVdc");
                return -1;
            }
        }

        /// <summary>
        /// Returns the text before the first "&lt;&lt;Source&gt;&gt;" (10 chars), or the whole
        /// string if the marker is absent or the string is no longer than 10 characters. For
        /// example, "Vanne1&lt;&lt;Source&gt;&gt;Auto" gives "Vanne1", and
        /// "&lt;&lt;Source&gt;&gt;X" gives "", which the caller discards.
        /// </summary>
        private string fExtractionVdcItemOPC(string VdcName)
        {
            string DelimiterSource = "<<Source>>";
            int lenDelimiter = DelimiterSource.Length;
            int Increment;
            if (VdcName.Length <= lenDelimiter)
                return VdcName;
            for (Increment = 0; Increment <= VdcName.Length - 1; Increment++)
                if (Increment + lenDelimiter > VdcName.Length)
                    return VdcName;
                else if (VdcName.Substring(Increment, lenDelimiter) == DelimiterSource)
                        return VdcName.Substring(0, Increment);
            return VdcName;
        }
        /// <summary>
        /// Fills two lists: ColDO names, then Excel mnemonics, that no OPC item equals once
        /// PrefixeOPC is put before them, ignoring case. With prefix "P." and OPC item "p.VANNE1",
        /// "Vanne1" counts as found and "Vanne2" is listed. Each check scans the whole OPC list, so
        /// the cost is the product of the list sizes.
        /// </summary>
        private void fCalculEcart()
        {
            LBDiff.Items.Clear();
            // Flag stays true unless a match is found, and is reset to true after each matched
            // name for the next one.
            bool Flag = true;
            if (LBItemsColDO.Items != null && LBItemsOPC.Items != null)
                foreach (string ItemColdo in LBItemsColDO.Items)
                {
                    foreach (string ItemOPC in LBItemsOPC.Items)
                    {
                        if ((_ConfigAppli.PrefixeOPC + ItemColdo).Equals(ItemOPC, StringComparison.InvariantCultureIgnoreCase))
                        {
                            Flag = false;
                            break;
                        }
                    }
                    if (Flag)
                        LBDiff.Items.Add(ItemColdo);
                    else
                        Flag = true;
                }
            NbreItemsDiff.Text = LBDiff.Items.Count.ToString();

            LBDiffSmploc.Items.Clear();
            Flag = true;
            if (LBItemsSmploc.Items != null && LBItemsOPC.Items != null)
                foreach (string ItemSmploc in LBItemsSmploc.Items)
                {
                    foreach (string ItemOPC in LBItemsOPC.Items)
                    {
                        if ((_ConfigAppli.PrefixeOPC + ItemSmploc).Equals(ItemOPC, StringComparison.InvariantCultureIgnoreCase))
                        {
                            Flag = false;
                            break;
                        }
                    }
                    if (Flag)
                        LBDiffSmploc.Items.Add(ItemSmploc);
                    else
                        Flag = true;
                }
            NbreItemsDiffSmploc.Text = LBDiffSmploc.Items.Count.ToString();
        }
		/// <summary>
		/// Runs only after a connection has left _Server set. It replaces the OPC list with a flat
		/// browse, which lists all item IDs with no branches, and then rebuilds the read group from
		/// that list. Any exception text is shown in label1.
		/// </summary>
		private void fExtractionItemsOPC()
		{
			try 
			{
                if (_Server != null)
                {
                    this.Cursor = Cursors.WaitCursor;
                    _Server.Browse(OPC.Data.Interface.OPCBROWSETYPE.OPC_FLAT, out _ListeBrowserOPC);
                    if (_ListeBrowserOPC != null)
                    {
                        LBItemsOPC.Items.Clear();
                        foreach (object item in _ListeBrowserOPC)
                            LBItemsOPC.Items.Add(item.ToString());
                    }
                    // On ajoute aussi les items dans le groupe
                    this.ajoutItemsGroup();
                    NbreItemsOPC.Text = LBItemsOPC.Items.Count.ToString();
                    this.Cursor = Cursors.Arrow;
                }
			} 
			catch ( System.Exception ex ) 
			{
				label1.Text = ex.Message;
			}
		}

        /// <summary>
        /// Sets the caption and the text of labels, buttons and group boxes from the "Form1"
        /// section of the texts file, keyed by control name. Only top-level controls and the direct
        /// children of group boxes are reached, so the designer's "-" and "GO!" texts are replaced
        /// too.
        /// </summary>
        private void fInitIHM()
        {
            this.Text = _Forms.TextesForm("Form1").Text;
            this.Name = "Audit OPC-ColDO";
            foreach (Control c in this.Controls)
            {
                if (c is System.Windows.Forms.Label)
                {
                    c.Text = _Forms.TextesForm("Form1").TexteLabel(c.Name);
                }
                if (c is System.Windows.Forms.Button)
                {
                    c.Text = _Forms.TextesForm("Form1").TexteButton(c.Name);
                }
                if (c is System.Windows.Forms.GroupBox)
                {
                    c.Text = _Forms.TextesForm("Form1").TexteLabel(c.Name);
                    foreach (Control o in c.Controls)
                    {
                        if (o is System.Windows.Forms.Label)
                        {
                            o.Text = _Forms.TextesForm("Form1").TexteLabel(o.Name);
                        }
                        if (o is System.Windows.Forms.Button)
                        {
                            o.Text = _Forms.TextesForm("Form1").TexteButton(o.Name);
                        }
                    }
                }
            }        
        }

        /// <summary>
        /// Lists the workbook's tables from the Jet schema, fills CB_FeuilleExcel with their names
        /// and returns the raw names. It returns null if the file cannot be opened or the schema is
        /// missing. The connection is always closed in finally.
        /// </summary>
        private string[] GetExcelSheetNames(string excelFile)
        {
            OleDbConnection objConn = null;
            DataTable dt = null;

            try
            {
                // Connect to the Excel Spreadsheet
                String connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excelFile + ";Extended Properties=Excel 8.0;";
                objConn = new OleDbConnection(connString);
                objConn.Open();

                // Get the data table containing the schema
                dt = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                if (dt == null)
                {
                    return null;
                }

                // Jet names worksheets with a trailing "$", for example "Feuil1$".
                String[] excelSheets = new String[dt.Rows.Count];                

                // Add the sheet name to the string array.
                int i = 0;
                foreach (DataRow row in dt.Rows)
                {
                    excelSheets[i] = row["TABLE_NAME"].ToString();
                    i++;
                }
                // Names for which StringIsExist("$", name) is false are added as they stand.
                for (int o = 0; o < excelSheets.Length; o++)
                {
                    if (ClassTraitementTextes.StringIsExist("$",excelSheets[o]) == false)
                    {
                        CB_FeuilleExcel.Items.Add(excelSheets[o]);
                    }
                }
                for (int o = 0; o < excelSheets.Length; o++)
                {
                    if (ClassTraitementTextes.StringIsExist("$", excelSheets[o]) == true)
                    {
                        // The last character is dropped, so "Feuil1$" is shown as "Feuil1", and a
                        // name already in the list is not added again. ExecuteGo puts the "$" back
                        // when it builds the query.
                        if(CB_FeuilleExcel.Items.Contains(excelSheets[o].Substring(0,excelSheets[o].Length-1))==false)
                            CB_FeuilleExcel.Items.Add(excelSheets[o].Substring(0, excelSheets[o].Length - 1));
                    }
                }
                return excelSheets;
            }
            catch (Exception)
            {
                    // Any error, such as an unreadable file or a missing provider, yields null;
                    // the caller then returns without choosing a sheet.
                    return null;
            }

            finally
            {
                // Clean up.
                if (objConn != null)
                {
                    objConn.Close();
                    objConn.Dispose();
                }

                if (dt != null)
                {
                    dt.Dispose();
                }
            }
        }
        #endregion
        #endregion

        #region code généré par le Concepteur Windows Forms
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Tb_EtatConnexion = new System.Windows.Forms.Label();
            this.PB_Fin = new System.Windows.Forms.Button();
            this.PB_Browser = new System.Windows.Forms.Button();
            this.LBItemsOPC = new System.Windows.Forms.ListBox();
            this.CBox_ServeursOPC = new System.Windows.Forms.ComboBox();
            this.PB_Export = new System.Windows.Forms.Button();
            this.lb_EtatConnexionColDO = new System.Windows.Forms.Label();
            this.LBItemsColDO = new System.Windows.Forms.ListBox();
            this.LBDiff = new System.Windows.Forms.ListBox();
            this.PB_Diff = new System.Windows.Forms.Button();
            this.lbNbreItemsOPC = new System.Windows.Forms.Label();
            this.lbNbreItemsColDo = new System.Windows.Forms.Label();
            this.lbNbreItemsDiff = new System.Windows.Forms.Label();
            this.NbreItemsOPC = new System.Windows.Forms.Label();
            this.NbreItemsColDo = new System.Windows.Forms.Label();
            this.NbreItemsDiff = new System.Windows.Forms.Label();
            this.NbreItemsSmploc = new System.Windows.Forms.Label();
            this.lbNbreItemsSmploc = new System.Windows.Forms.Label();
            this.LBItemsSmploc = new System.Windows.Forms.ListBox();
            this.PB_ChargementPredisSmploc = new System.Windows.Forms.Button();
            this.TB_FeuilleExcel = new System.Windows.Forms.TextBox();
            this.NbreItemsDiffSmploc = new System.Windows.Forms.Label();
            this.lbNbreItemsDiffSmploc = new System.Windows.Forms.Label();
            this.LBDiffSmploc = new System.Windows.Forms.ListBox();
            this.lbFeuilleExcel = new System.Windows.Forms.Label();
            this.GrpColdo = new System.Windows.Forms.GroupBox();
            this.GrpSmploc = new System.Windows.Forms.GroupBox();
            this.GrpOPC = new System.Windows.Forms.GroupBox();
            this.GrpEcart = new System.Windows.Forms.GroupBox();
            this.CB_FeuilleExcel = new System.Windows.Forms.ComboBox();
            this.PB_GO = new System.Windows.Forms.Button();
            this.GrpColdo.SuspendLayout();
            this.GrpSmploc.SuspendLayout();
            this.GrpOPC.SuspendLayout();
            this.GrpEcart.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(7, 123);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(118, 41);
            this.button1.TabIndex = 0;
            this.button1.Text = "-";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(12, 750);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(855, 35);
            this.label1.TabIndex = 1;
            this.label1.Text = "-";
            // 
            // Tb_EtatConnexion
            // 
            this.Tb_EtatConnexion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Tb_EtatConnexion.Location = new System.Drawing.Point(27, 23);
            this.Tb_EtatConnexion.Name = "Tb_EtatConnexion";
            this.Tb_EtatConnexion.Size = new System.Drawing.Size(233, 40);
            this.Tb_EtatConnexion.TabIndex = 5;
            this.Tb_EtatConnexion.Text = "-";
            this.Tb_EtatConnexion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PB_Fin
            // 
            this.PB_Fin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_Fin.Location = new System.Drawing.Point(791, 706);
            this.PB_Fin.Name = "PB_Fin";
            this.PB_Fin.Size = new System.Drawing.Size(76, 25);
            this.PB_Fin.TabIndex = 6;
            this.PB_Fin.Text = "-";
            this.PB_Fin.UseVisualStyleBackColor = true;
            // 
            // PB_Browser
            // 
            this.PB_Browser.Location = new System.Drawing.Point(148, 123);
            this.PB_Browser.Name = "PB_Browser";
            this.PB_Browser.Size = new System.Drawing.Size(118, 41);
            this.PB_Browser.TabIndex = 7;
            this.PB_Browser.Text = "-";
            this.PB_Browser.UseVisualStyleBackColor = true;
            // 
            // LBItemsOPC
            // 
            this.LBItemsOPC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBItemsOPC.FormattingEnabled = true;
            this.LBItemsOPC.Location = new System.Drawing.Point(7, 208);
            this.LBItemsOPC.Name = "LBItemsOPC";
            this.LBItemsOPC.Size = new System.Drawing.Size(273, 121);
            this.LBItemsOPC.TabIndex = 8;
            // 
            // CBox_ServeursOPC
            // 
            this.CBox_ServeursOPC.FormattingEnabled = true;
            this.CBox_ServeursOPC.Location = new System.Drawing.Point(30, 72);
            this.CBox_ServeursOPC.Name = "CBox_ServeursOPC";
            this.CBox_ServeursOPC.Size = new System.Drawing.Size(227, 24);
            this.CBox_ServeursOPC.TabIndex = 10;
            // 
            // PB_Export
            // 
            this.PB_Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_Export.Location = new System.Drawing.Point(732, 113);
            this.PB_Export.Name = "PB_Export";
            this.PB_Export.Size = new System.Drawing.Size(127, 107);
            this.PB_Export.TabIndex = 11;
            this.PB_Export.Text = "-";
            this.PB_Export.UseVisualStyleBackColor = true;
            this.PB_Export.Click += new System.EventHandler(this.PB_Export_Click);
            // 
            // lb_EtatConnexionColDO
            // 
            this.lb_EtatConnexionColDO.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_EtatConnexionColDO.Location = new System.Drawing.Point(25, 23);
            this.lb_EtatConnexionColDO.Name = "lb_EtatConnexionColDO";
            this.lb_EtatConnexionColDO.Size = new System.Drawing.Size(233, 40);
            this.lb_EtatConnexionColDO.TabIndex = 12;
            this.lb_EtatConnexionColDO.Text = "-";
            this.lb_EtatConnexionColDO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LBItemsColDO
            // 
            this.LBItemsColDO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBItemsColDO.FormattingEnabled = true;
            this.LBItemsColDO.Location = new System.Drawing.Point(6, 208);
            this.LBItemsColDO.Name = "LBItemsColDO";
            this.LBItemsColDO.Size = new System.Drawing.Size(274, 121);
            this.LBItemsColDO.TabIndex = 13;
            // 
            // LBDiff
            // 
            this.LBDiff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBDiff.FormattingEnabled = true;
            this.LBDiff.Location = new System.Drawing.Point(171, 35);
            this.LBDiff.Name = "LBDiff";
            this.LBDiff.Size = new System.Drawing.Size(525, 121);
            this.LBDiff.TabIndex = 14;
            // 
            // PB_Diff
            // 
            this.PB_Diff.Location = new System.Drawing.Point(7, 113);
            this.PB_Diff.Name = "PB_Diff";
            this.PB_Diff.Size = new System.Drawing.Size(148, 107);
            this.PB_Diff.TabIndex = 15;
            this.PB_Diff.Text = "-";
            this.PB_Diff.UseVisualStyleBackColor = true;
            // 
            // lbNbreItemsOPC
            // 
            this.lbNbreItemsOPC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNbreItemsOPC.Location = new System.Drawing.Point(4, 176);
            this.lbNbreItemsOPC.Name = "lbNbreItemsOPC";
            this.lbNbreItemsOPC.Size = new System.Drawing.Size(185, 26);
            this.lbNbreItemsOPC.TabIndex = 16;
            this.lbNbreItemsOPC.Text = "-";
            // 
            // lbNbreItemsColDo
            // 
            this.lbNbreItemsColDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNbreItemsColDo.Location = new System.Drawing.Point(14, 176);
            this.lbNbreItemsColDo.Name = "lbNbreItemsColDo";
            this.lbNbreItemsColDo.Size = new System.Drawing.Size(213, 13);
            this.lbNbreItemsColDo.TabIndex = 17;
            this.lbNbreItemsColDo.Text = "-";
            // 
            // lbNbreItemsDiff
            // 
            this.lbNbreItemsDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNbreItemsDiff.Location = new System.Drawing.Point(169, 19);
            this.lbNbreItemsDiff.Name = "lbNbreItemsDiff";
            this.lbNbreItemsDiff.Size = new System.Drawing.Size(365, 16);
            this.lbNbreItemsDiff.TabIndex = 18;
            this.lbNbreItemsDiff.Text = "-";
            // 
            // NbreItemsOPC
            // 
            this.NbreItemsOPC.AutoSize = true;
            this.NbreItemsOPC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NbreItemsOPC.Location = new System.Drawing.Point(224, 176);
            this.NbreItemsOPC.Name = "NbreItemsOPC";
            this.NbreItemsOPC.Size = new System.Drawing.Size(13, 16);
            this.NbreItemsOPC.TabIndex = 19;
            this.NbreItemsOPC.Text = "-";
            // 
            // NbreItemsColDo
            // 
            this.NbreItemsColDo.AutoSize = true;
            this.NbreItemsColDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NbreItemsColDo.Location = new System.Drawing.Point(241, 176);
            this.NbreItemsColDo.Name = "NbreItemsColDo";
            this.NbreItemsColDo.Size = new System.Drawing.Size(13, 16);
            this.NbreItemsColDo.TabIndex = 20;
            this.NbreItemsColDo.Text = "-";
            // 
            // NbreItemsDiff
            // 
            this.NbreItemsDiff.AutoSize = true;
            this.NbreItemsDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NbreItemsDiff.Location = new System.Drawing.Point(579, 19);
            this.NbreItemsDiff.Name = "NbreItemsDiff";
            this.NbreItemsDiff.Size = new System.Drawing.Size(13, 16);
            this.NbreItemsDiff.TabIndex = 21;
            this.NbreItemsDiff.Text = "-";
            // 
            // NbreItemsSmploc
            // 
            this.NbreItemsSmploc.AutoSize = true;
            this.NbreItemsSmploc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NbreItemsSmploc.Location = new System.Drawing.Point(220, 173);
            this.NbreItemsSmploc.Name = "NbreItemsSmploc";
            this.NbreItemsSmploc.Size = new System.Drawing.Size(13, 16);
            this.NbreItemsSmploc.TabIndex = 26;
            this.NbreItemsSmploc.Text = "-";
            // 
            // lbNbreItemsSmploc
            // 
            this.lbNbreItemsSmploc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNbreItemsSmploc.Location = new System.Drawing.Point(4, 173);
            this.lbNbreItemsSmploc.Name = "lbNbreItemsSmploc";
            this.lbNbreItemsSmploc.Size = new System.Drawing.Size(213, 29);
            this.lbNbreItemsSmploc.TabIndex = 25;
            this.lbNbreItemsSmploc.Text = "-";
            // 
            // LBItemsSmploc
            // 
            this.LBItemsSmploc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBItemsSmploc.FormattingEnabled = true;
            this.LBItemsSmploc.Location = new System.Drawing.Point(10, 208);
            this.LBItemsSmploc.Name = "LBItemsSmploc";
            this.LBItemsSmploc.Size = new System.Drawing.Size(267, 121);
            this.LBItemsSmploc.TabIndex = 24;
            // 
            // PB_ChargementPredisSmploc
            // 
            this.PB_ChargementPredisSmploc.BackColor = System.Drawing.SystemColors.Control;
            this.PB_ChargementPredisSmploc.Location = new System.Drawing.Point(30, 23);
            this.PB_ChargementPredisSmploc.Name = "PB_ChargementPredisSmploc";
            this.PB_ChargementPredisSmploc.Size = new System.Drawing.Size(226, 40);
            this.PB_ChargementPredisSmploc.TabIndex = 27;
            this.PB_ChargementPredisSmploc.Text = "-";
            this.PB_ChargementPredisSmploc.UseVisualStyleBackColor = false;
            // 
            // TB_FeuilleExcel
            // 
            this.TB_FeuilleExcel.Location = new System.Drawing.Point(32, 111);
            this.TB_FeuilleExcel.Name = "TB_FeuilleExcel";
            this.TB_FeuilleExcel.Size = new System.Drawing.Size(170, 22);
            this.TB_FeuilleExcel.TabIndex = 28;
            // 
            // NbreItemsDiffSmploc
            // 
            this.NbreItemsDiffSmploc.AutoSize = true;
            this.NbreItemsDiffSmploc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NbreItemsDiffSmploc.Location = new System.Drawing.Point(579, 181);
            this.NbreItemsDiffSmploc.Name = "NbreItemsDiffSmploc";
            this.NbreItemsDiffSmploc.Size = new System.Drawing.Size(13, 16);
            this.NbreItemsDiffSmploc.TabIndex = 31;
            this.NbreItemsDiffSmploc.Text = "-";
            // 
            // lbNbreItemsDiffSmploc
            // 
            this.lbNbreItemsDiffSmploc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNbreItemsDiffSmploc.Location = new System.Drawing.Point(169, 171);
            this.lbNbreItemsDiffSmploc.Name = "lbNbreItemsDiffSmploc";
            this.lbNbreItemsDiffSmploc.Size = new System.Drawing.Size(365, 29);
            this.lbNbreItemsDiffSmploc.TabIndex = 30;
            this.lbNbreItemsDiffSmploc.Text = "-";
            // 
            // LBDiffSmploc
            // 
            this.LBDiffSmploc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBDiffSmploc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBDiffSmploc.FormattingEnabled = true;
            this.LBDiffSmploc.Location = new System.Drawing.Point(171, 200);
            this.LBDiffSmploc.Name = "LBDiffSmploc";
            this.LBDiffSmploc.Size = new System.Drawing.Size(525, 121);
            this.LBDiffSmploc.TabIndex = 29;
            // 
            // lbFeuilleExcel
            // 
            this.lbFeuilleExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFeuilleExcel.Location = new System.Drawing.Point(7, 72);
            this.lbFeuilleExcel.Name = "lbFeuilleExcel";
            this.lbFeuilleExcel.Size = new System.Drawing.Size(227, 38);
            this.lbFeuilleExcel.TabIndex = 32;
            this.lbFeuilleExcel.Text = "-";
            // 
            // GrpColdo
            // 
            this.GrpColdo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.GrpColdo.Controls.Add(this.NbreItemsColDo);
            this.GrpColdo.Controls.Add(this.lbNbreItemsColDo);
            this.GrpColdo.Controls.Add(this.LBItemsColDO);
            this.GrpColdo.Controls.Add(this.lb_EtatConnexionColDO);
            this.GrpColdo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpColdo.Location = new System.Drawing.Point(298, 8);
            this.GrpColdo.Name = "GrpColdo";
            this.GrpColdo.Size = new System.Drawing.Size(286, 349);
            this.GrpColdo.TabIndex = 33;
            this.GrpColdo.TabStop = false;
            this.GrpColdo.Text = "-";
            // 
            // GrpSmploc
            // 
            this.GrpSmploc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.GrpSmploc.Controls.Add(this.PB_GO);
            this.GrpSmploc.Controls.Add(this.CB_FeuilleExcel);
            this.GrpSmploc.Controls.Add(this.lbFeuilleExcel);
            this.GrpSmploc.Controls.Add(this.TB_FeuilleExcel);
            this.GrpSmploc.Controls.Add(this.PB_ChargementPredisSmploc);
            this.GrpSmploc.Controls.Add(this.NbreItemsSmploc);
            this.GrpSmploc.Controls.Add(this.lbNbreItemsSmploc);
            this.GrpSmploc.Controls.Add(this.LBItemsSmploc);
            this.GrpSmploc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpSmploc.Location = new System.Drawing.Point(590, 8);
            this.GrpSmploc.Name = "GrpSmploc";
            this.GrpSmploc.Size = new System.Drawing.Size(286, 349);
            this.GrpSmploc.TabIndex = 34;
            this.GrpSmploc.TabStop = false;
            this.GrpSmploc.Text = "-";
            // 
            // GrpOPC
            // 
            this.GrpOPC.BackColor = System.Drawing.Color.Silver;
            this.GrpOPC.Controls.Add(this.NbreItemsOPC);
            this.GrpOPC.Controls.Add(this.lbNbreItemsOPC);
            this.GrpOPC.Controls.Add(this.CBox_ServeursOPC);
            this.GrpOPC.Controls.Add(this.LBItemsOPC);
            this.GrpOPC.Controls.Add(this.PB_Browser);
            this.GrpOPC.Controls.Add(this.Tb_EtatConnexion);
            this.GrpOPC.Controls.Add(this.button1);
            this.GrpOPC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpOPC.Location = new System.Drawing.Point(8, 8);
            this.GrpOPC.Name = "GrpOPC";
            this.GrpOPC.Size = new System.Drawing.Size(286, 349);
            this.GrpOPC.TabIndex = 35;
            this.GrpOPC.TabStop = false;
            this.GrpOPC.Text = "-";
            // 
            // GrpEcart
            // 
            this.GrpEcart.BackColor = System.Drawing.SystemColors.Control;
            this.GrpEcart.Controls.Add(this.NbreItemsDiffSmploc);
            this.GrpEcart.Controls.Add(this.lbNbreItemsDiffSmploc);
            this.GrpEcart.Controls.Add(this.LBDiffSmploc);
            this.GrpEcart.Controls.Add(this.NbreItemsDiff);
            this.GrpEcart.Controls.Add(this.lbNbreItemsDiff);
            this.GrpEcart.Controls.Add(this.PB_Diff);
            this.GrpEcart.Controls.Add(this.LBDiff);
            this.GrpEcart.Controls.Add(this.PB_Export);
            this.GrpEcart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpEcart.Location = new System.Drawing.Point(8, 363);
            this.GrpEcart.Name = "GrpEcart";
            this.GrpEcart.Size = new System.Drawing.Size(868, 332);
            this.GrpEcart.TabIndex = 36;
            this.GrpEcart.TabStop = false;
            // 
            // CB_FeuilleExcel
            // 
            this.CB_FeuilleExcel.FormattingEnabled = true;
            this.CB_FeuilleExcel.Location = new System.Drawing.Point(32, 146);
            this.CB_FeuilleExcel.Name = "CB_FeuilleExcel";
            this.CB_FeuilleExcel.Size = new System.Drawing.Size(168, 24);
            this.CB_FeuilleExcel.TabIndex = 33;
            // 
            // PB_GO
            // 
            this.PB_GO.BackColor = System.Drawing.Color.Red;
            this.PB_GO.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PB_GO.Location = new System.Drawing.Point(214, 113);
            this.PB_GO.Name = "PB_GO";
            this.PB_GO.Size = new System.Drawing.Size(62, 52);
            this.PB_GO.TabIndex = 34;
            this.PB_GO.Text = "GO!";
            this.PB_GO.UseVisualStyleBackColor = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(882, 789);
            this.Controls.Add(this.GrpEcart);
            this.Controls.Add(this.GrpOPC);
            this.Controls.Add(this.GrpSmploc);
            this.Controls.Add(this.GrpColdo);
            this.Controls.Add(this.PB_Fin);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.GrpColdo.ResumeLayout(false);
            this.GrpColdo.PerformLayout();
            this.GrpSmploc.ResumeLayout(false);
            this.GrpSmploc.PerformLayout();
            this.GrpOPC.ResumeLayout(false);
            this.GrpOPC.PerformLayout();
            this.GrpEcart.ResumeLayout(false);
            this.GrpEcart.PerformLayout();
            this.ResumeLayout(false);

		}
        #endregion
    }
}
