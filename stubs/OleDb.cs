// Stand-in for the Jet 4.0 OLE DB provider ("Excel 8.0") through System.Data.OleDb: Jet is a
// Windows component and Mono's System.Data.OleDb is not implemented. Only the members that Form1
// calls. The .xls workbook is read by the ExcelDataReader package; sheets are named "<sheet>$" and,
// as Jet does by default (HDR=Yes), the first row of a sheet gives its column names.
using System;
using System.Data.Common;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : IDisposable
    {
        private string _Fichier;
        private DataSet _Feuilles;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            _Fichier = (string)builder["Data Source"];
        }

        //!< Reads every sheet of the workbook: a missing or unreadable file throws.
        public void Open()
        {
            DataSet feuilles = new DataSet();
            using (FileStream stream = File.Open(_Fichier, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
            {
                do
                {
                    DataTable feuille = feuilles.Tables.Add(reader.Name + "$");
                    for (int i = 0; i < reader.FieldCount; i++)
                        feuille.Columns.Add("F" + (i + 1), typeof(object));
                    while (reader.Read())
                    {
                        object[] valeurs = new object[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                            valeurs[i] = reader.GetValue(i) ?? DBNull.Value;
                        feuille.Rows.Add(valeurs);
                    }
                } while (reader.NextResult());
            }
            _Feuilles = feuilles;
        }

        public void Close()
        {
            _Feuilles = null;
        }

        public void Dispose()
        {
            Close();
        }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (schema != OleDbSchemaGuid.Tables)
                throw new ArgumentException("Schéma non géré : " + schema);
            DataTable tables = new DataTable("Tables");
            tables.Columns.Add("TABLE_NAME");
            foreach (DataTable feuille in Feuilles.Tables)
                tables.Rows.Add(feuille.TableName);
            return tables;
        }

        internal DataTable Feuille(string nom)
        {
            if (!Feuilles.Tables.Contains(nom))
                throw new InvalidOperationException("Objet '" + nom + "' introuvable dans " + _Fichier);
            return Feuilles.Tables[nom];
        }

        private DataSet Feuilles
        {
            get
            {
                if (_Feuilles == null)
                    throw new InvalidOperationException("La connexion n'est pas ouverte.");
                return _Feuilles;
            }
        }
    }

    public class OleDbDataAdapter
    {
        private string _Commande;
        private OleDbConnection _Connexion;

        public OleDbDataAdapter(string selectCommand, OleDbConnection connection)
        {
            _Commande = selectCommand;
            _Connexion = connection;
        }

        //!< Adds the sheet named in "[<name>$]" of the command: header row as column names.
        public int Fill(DataSet dataSet)
        {
            int debut = _Commande.IndexOf('[') + 1;
            string nom = _Commande.Substring(debut, _Commande.LastIndexOf(']') - debut);
            DataTable feuille = _Connexion.Feuille(nom);
            DataTable table = dataSet.Tables.Add(nom);
            foreach (DataColumn colonne in feuille.Columns)
            {
                string entete = feuille.Rows.Count > 0 ? feuille.Rows[0][colonne].ToString() : "";
                table.Columns.Add(entete == "" || table.Columns.Contains(entete) ? colonne.ColumnName : entete, typeof(object));
            }
            for (int i = 1; i < feuille.Rows.Count; i++)
                table.Rows.Add(feuille.Rows[i].ItemArray);
            return table.Rows.Count;
        }
    }
}
