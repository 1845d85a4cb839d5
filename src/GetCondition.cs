/*
 * Static accessors that hand out the application's icon and images from the embedded resources,
 * plus a fixed background name string.
 */
using System.Windows.Forms;
using System.Drawing;
using FileRecoveryWizard.Properties;

internal class GetCondition
{
    /// <returns>Icon</returns>
    public static Icon GetIcon()
    {
        return Resources.doc_set;
    }

    public static Bitmap GetBigIcon()
    {
        return Resources.doc_128;
    }

    public static Bitmap GetTopSplash()
    {
        return Resources._500x50_doc;
    }

    public static string GetPathAboutBG()
    {
        return "about_OR_doc";
    }

    public GetCondition() { }
}
