// Stand-in for the maker's signature library (BraviRex.Signatures), which no registry serves.
// Written from its callers: the signature tables that frmSplash fills from the shipped XML, and
// the active set that the deep scan matches.
using System.Collections.Generic;

namespace BraviRex.Signatures
{
    public class Signatures
    {
        /// <summary>The active set: the file types the deep scan looks for, keyed by ID.</summary>
        public static Dictionary<int, FileSignatures> SignaturesList;

        /// <summary>The date of the signature data, shown in the settings.</summary>
        public static string update = "";

        public class FileSignatures
        {
            public List<Signature> signatures = new List<Signature>();
            public string filetype;
            public string extension;
            public string originalext;
            public int ID;
            public bool Enabled = true;
        }

        public class Signature
        {
            public byte[] bytes;
            public int offset;
        }
    }
}
