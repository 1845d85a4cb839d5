/*
 * Fills the welcome page from an HTML template resource by replacing placeholder tokens with
 * localized Constants text, the application's startup folder, a program name, an icon file name
 * and link addresses. The result is loaded into the embedded browser control.
 */
using System.Windows.Forms;
using FileRecoveryWizard.Properties;

namespace FileRecoveryWizard.Controls
{
    public partial class ucWelcome : UserControl
    {
        public ucWelcome()
        {
            InitializeComponent();

            string content = FileRecoveryWizard.Properties.Resources.index;
            content = content.Replace("#WelcomePage7#", Constants.WelcomePage7);
            // Inserts the folder holding the executable, so the template can build paths that
            // point into the install folder.
            content = content.Replace("#path#", Application.StartupPath);
            content = content.Replace("#progname#", "DocumentsRescue Pro");
            content = content.Replace("#ico#", "doc_256.png");
            content = content.Replace("#homelink#", "www.BraviRex.com");
            content = content.Replace("#homelink2#", "www.BraviRex.com/products/documentsrescuepro");

            content = content.Replace("#WelcomePage1#", Constants.WelcomePage1);
            content = content.Replace("#WelcomePage2#", Constants.WelcomePage2);
            content = content.Replace("#WelcomePage4#", Constants.WelcomePage4);
            content = content.Replace("#WelcomePage5#", Constants.WelcomePage5);
            content = content.Replace("#WelcomePage6#", Constants.WelcomePage6);
            content = content.Replace("#WelcomePage8#", Constants.WelcomePage8);

            // These two replacements insert text that itself contains the #webprogname# token, so
            // they must run before the #webprogname# replacement below; otherwise the token would
            // stay in the URLs.
            content = content.Replace("#order_url#", "http://www.bravirex.com?event1=#webprogname#&event2=Application&event3=MediaIndex");
            content = content.Replace("#formats_url#", "http://www.bravirex.com/products/recover-file-types.html?event1=#webprogname#&event2=Application&event3=MediaIndex");
            content = content.Replace("#webprogname#", "DocumentsRescuePro");
            // The page is shown from an in-memory string, not loaded from a file or URL.
            webBrowser.DocumentText = content;
        }
    }
}
