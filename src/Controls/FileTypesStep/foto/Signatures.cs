/*
 * Holds the full signature catalogue and copies its enabled part into the BraviRex library's own
 * SignaturesList, using the comma-separated ID list saved in settings.
 */
using System;
using System.Collections.Generic;
using BraviRex.Signatures;


namespace FileRecoveryWizard.Controls.FileTypesStep.foto
{
    class Signatures
    {
        public static Dictionary<int, BraviRex.Signatures.Signatures.FileSignatures> SignaturesList;
        public static Dictionary<int, BraviRex.Signatures.Signatures.FileSignatures> PreviewSignatureList;
        public static List<string> ExtList;

        public static void Init()
        {
            ExtList = new List<string>();
            // Init resets ExtList and then loads signatures synchronously on the calling thread.
            worker_DoWork();
        }
        private static void worker_DoWork()
        {

            LoadSignatures();
        }

        public static void LoadSignatures()
        {
            if (BraviRex.Signatures.Signatures.SignaturesList == null)
            {
                BraviRex.Signatures.Signatures.SignaturesList = new Dictionary<int, BraviRex.Signatures.Signatures.FileSignatures>();
            }
            // The library list is emptied first, and it stays empty if the catalogue here is null.
            BraviRex.Signatures.Signatures.SignaturesList.Clear();
            if (SignaturesList == null) return;
            try
            {
                // An empty saved ID string means all signatures, so the library gets a new
                // dictionary holding every catalogue entry.
                if (Settings.settings.defsignID == string.Empty)
                {
                    BraviRex.Signatures.Signatures.SignaturesList = new Dictionary<int, BraviRex.Signatures.Signatures.FileSignatures>(SignaturesList);
                }
                else
                {
                    // Otherwise, e.g. "3,,7" enables IDs 3 and 7: empty parts are skipped, unknown
                    // IDs ignored, and each ID is added once. A part that is not a number throws
                    // and is swallowed below, keeping the IDs added before it.
                    string[] _tmpstr = Settings.settings.defsignID.Split(new char[] { ',' });
                    int cur_int;
                    foreach (string str in _tmpstr)
                    {
                        if (str == string.Empty) continue;
                        cur_int =Convert.ToInt32(str);
                        if (SignaturesList.ContainsKey(cur_int))
                        {
                            SignaturesList[cur_int].Enabled = true;
                            if(!BraviRex.Signatures.Signatures.SignaturesList.ContainsKey(cur_int))
                                BraviRex.Signatures.Signatures.SignaturesList.Add(cur_int, SignaturesList[cur_int]);
                        }
                    }
                }
            }catch{}
        }
    }
}
