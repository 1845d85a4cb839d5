using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TestEDT;

namespace FileRecoveryWizard.Controls.Preview
{
    public class ucPreview : UserControl
    {
        public class FSInfo
        {
            public FileInformation fi;
            public Dictionary<ulong, FileInformation> list;
        }

        public bool IsInit;

        public ucPreview(ucDriveExplorer drv)
        {
        }

        public void Init(FileSystem fs, FileInformation fi, Dictionary<ulong, FileInformation> list)
        {
            throw new NotImplementedException("issue 7: preview");
        }
    }
}
