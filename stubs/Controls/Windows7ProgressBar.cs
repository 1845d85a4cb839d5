// Stand-in for the progress bar control (My.Controls.Windows7ProgressBar) that ucLiteScan uses;
// written from its callers. It is a plain ProgressBar: the taskbar progress is not shown.
using System.Windows.Forms;

namespace My.Controls
{
    public class Windows7ProgressBar : ProgressBar
    {
        public ContainerControl ContainerControl { get; set; }
        public bool ShowInTaskbar { get; set; }
    }
}
