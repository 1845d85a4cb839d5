/*
 * Declares an empty Control subclass with no members of its own.
 */
using System.Windows.Forms;

namespace FileRecoveryWizard.Controls.Preview
{
    public class ucPreviewWait : Control
    {
    }
}
