using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TestEDT;

namespace FileRecoveryWizard.Controls
{
    public class FindResult : Form
    {
        public void Init(List<FileInformation> list, ucDriveExplorer drv)
        {
            throw new NotImplementedException("issue 7: find results");
        }
    }
}
