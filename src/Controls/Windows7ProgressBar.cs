using System.Windows.Forms;

namespace My.Controls
{
    public class Windows7ProgressBar : ProgressBar
    {
        public ContainerControl ContainerControl { get; set; }
        public bool ShowInTaskbar { get; set; }
    }
}
