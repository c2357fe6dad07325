// Stand-in for the OPC.Data client of an OPC DA server, a COM server on a plant PC that can't be
// had here. Only the members that Form1 calls. The address space of server <progId> is the text
// file <progId>.txt in the working folder, one item ID a line; with no such file, the server is
// not installed (OPC_E_NOTFOUND).
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

namespace OPC.Data.Interface
{
    public enum OPCBROWSETYPE
    {
        OPC_FLAT = 3
    }
}

namespace OPC.Data
{
    public class OpcServer
    {
        private ArrayList _Items;
        private ArrayList _Groupes = new ArrayList();

        public void Connect(string progId)
        {
            if (progId == null)
                throw new ArgumentNullException("progId");
            string fichier = progId + ".txt";
            if (!File.Exists(fichier))
                throw new COMException("Serveur OPC " + progId + " introuvable", unchecked((int)0xC0040011));
            _Items = new ArrayList();
            foreach (string ligne in File.ReadAllLines(fichier))
            {
                string item = ligne.Trim();
                if (item != "")
                    _Items.Add(item);
            }
        }

        //!< The client's groups go with the connection.
        public void Disconnect()
        {
            _Items = null;
            _Groupes.Clear();
        }

        public void Browse(OPC.Data.Interface.OPCBROWSETYPE type, out ArrayList items)
        {
            items = new ArrayList(Connected());
        }

        //!< A name that one of the client's groups holds already is refused with OPC_E_DUPLICATENAME.
        public OpcGroup AddGroup(string name, bool active, int updateRate)
        {
            ArrayList items = Connected();
            if (_Groupes.Contains(name))
                throw new COMException("Groupe " + name + " déjà présent", unchecked((int)0xC004000C));
            _Groupes.Add(name);
            return new OpcGroup(this, name, items);
        }

        internal void RemoveGroup(string name)
        {
            Connected();
            _Groupes.Remove(name);
        }

        private ArrayList Connected()
        {
            if (_Items == null)
                throw new COMException("Serveur OPC non connecté", unchecked((int)0x80040200));
            return _Items;
        }
    }

    public class OpcGroup
    {
        private OpcServer _Serveur;
        private ArrayList _ItemsServeur;

        internal OpcGroup(OpcServer serveur, string name, ArrayList itemsServeur)
        {
            _Serveur = serveur;
            Name = name;
            _ItemsServeur = itemsServeur;
            Items = new ArrayList();
        }

        public string Name { get; private set; }

        //!< The item IDs that the group holds.
        public ArrayList Items { get; private set; }

        public void Remove(bool force)
        {
            _Serveur.RemoveGroup(Name);
        }

        //!< An item that the server's address space lacks is refused with OPC_E_UNKNOWNITEMID.
        public void AddItems(OPCItemDef[] defs, out OPCItemResult[] results)
        {
            results = new OPCItemResult[defs.Length];
            for (int i = 0; i < defs.Length; i++)
            {
                results[i] = new OPCItemResult();
                if (_ItemsServeur.Contains(defs[i].ItemID))
                    Items.Add(defs[i].ItemID);
                else
                    results[i].Error = unchecked((int)0xC0040007);
            }
        }
    }

    public class OPCItemDef
    {
        public string ItemID;

        public OPCItemDef(string itemId, bool active, int hClient, VarEnum requestedType)
        {
            ItemID = itemId;
        }
    }

    public class OPCItemResult
    {
        //!< 0 (S_OK) when the item was added, else the OPC error code.
        public int Error;
    }
}
