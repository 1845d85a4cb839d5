using System.Drawing;
using System.Windows.Forms;

namespace LinkNet
{
    public class CommandLink : Button
    {
        public string ActionText { get; set; }
        public string ExplanationText { get; set; }
        public Image ActionImage { get; set; }
        public Font ActionTextFont { get; set; }
        public Font ExplanationTextFont { get; set; }
        public Color EnterTextColor { get; set; }
        public Color LostTextColor { get; set; }
        public bool ThisFocus { get; set; }
        public new bool LostFocus { get; set; }
    }
}
