/*
 * Builds a preview tab inside the explorer's preview panel and, on each Init, swaps in one view
 * for the selected entry. Folders get ucFolderPreview; files are recovered to a temp file, read
 * back into memory, typed by SignatureTypeDetect and shown as a zoomed picture, text or a hex
 * dump. Any exception while building the view is logged and shown as a note instead. Disposing the
 * tab header turns the preview off in the explorer and disposes this control too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BraviRex.Signatures;
using FileRecoveryWizard.Controls.Preview.TypesPreview;
using TestEDT;

namespace FileRecoveryWizard.Controls.Preview
{
    /// <summary>
    /// The preview tab of drv.ucFilePrevHexMeta: a folder's summary, or a file's content read
    /// through the disk library as a picture, as text, or as hex with the detected type above it.
    /// Like ucFileProperties, construction adds its own tab header and focuses it.
    /// </summary>
    public class ucPreview : UserControl
    {
        /// <summary>
        /// Carries the entry together with the explorer's whole dictionary, for the folder view and
        /// type detection.
        /// </summary>
        public class FSInfo
        {
            public FileInformation fi;
            public Dictionary<ulong, FileInformation> list;
        }

        /// <summary>Only this many leading bytes are shown in hex.</summary>
        private const int HexBytes = 16384;

        private readonly ucDriveExplorer drv;
        private ucTab btn;

        public bool IsInit;

        public ucPreview(ucDriveExplorer _drv)
        {
            drv = _drv;
            Dock = DockStyle.Fill;
            BackColor = Color.White;
            btn = new ucTab();
            btn.tabPageParent = drv.ucFilePrevHexMeta.contentpanel;
            btn.tabContent = this;
            btn.AutoSize = true;
            btn.Ico = Properties.Resources.monitor;
            btn.MyText = Constants.Preview_TabName;
            btn.Disposed += btn_Disposed;
            drv.ucFilePrevHexMeta.paneltab.Controls.Add(btn);
            btn.fFocus = true;
            IsInit = true;
        }

        /// <summary>
        /// Closing the tab turns the preview off for this explorer.
        /// </summary>
        private void btn_Disposed(object sender, EventArgs e)
        {
            drv.ShowPreview = false;
            IsInit = false;
            btn.Disposed -= btn_Disposed;
            Dispose();
        }

        public void Init(FileSystem fs, FileInformation fi, Dictionary<ulong, FileInformation> list)
        {
            FSInfo fsinfo = new FSInfo { fi = fi, list = list };
            Control view;
            try
            {
                // An exception from either view, including a failed recovery, lands in the catch
                // below.
                if (!fi.IsFile)
                    view = new ucFolderPreview(fsinfo);
                else
                    view = FileView(fs, fsinfo);
            }
            catch (Exception ex)
            {
                frmMain.myForm.mylog.CreateMessage(Constants.Preview_CreateError + ": " + ex.Message, FileRecoveryWizard.Classes.Log.LogType.error);
                view = Note(Constants.Preview_NotPosible);
            }
            view.Dock = DockStyle.Fill;
            // Disposing a child also removes it from Controls, so this loop empties the collection
            // and frees the old view before the new one is added.
            while (Controls.Count > 0)
                Controls[0].Dispose();
            Controls.Add(view);
        }

        /// <summary>
        /// Reads the file the way recovery does, into the temp folder, and picks the view from the
        /// type its bytes show.
        /// </summary>
        private Control FileView(FileSystem fs, FSInfo fsinfo)
        {
            if (fs == null || fsinfo.fi.Size <= 0)
                return Note(Constants.Preview_NotPosible);
            Directory.CreateDirectory(Settings.settings.TempFolder);
            // One fixed name: every preview reuses and overwrites the same temp file.
            string temp = Path.Combine(Settings.settings.TempFolder, "preview.tmp");
            byte[] data;
            try
            {
                fs.RecoverFile(fsinfo.fi, temp);
                data = File.ReadAllBytes(temp);
            }
            finally
            {
                // The temp file is deleted whether or not recovery succeeded; a recovery error
                // still goes on to Init's catch.
                File.Delete(temp);
            }
            if (data.Length == 0)
                return Note(Constants.Preview_NotPosible);

            Signatures.FileSignatures sign;
            SignatureTypeDetect.FileType type = SignatureTypeDetect.GetFileType(new MemoryStream(data), fsinfo, out sign);
            if (type == SignatureTypeDetect.FileType.PictureBoxSupport)
            {
                try
                {
                    PictureBox pic = new PictureBox();
                    pic.SizeMode = PictureBoxSizeMode.Zoom;
                    // The MemoryStream is left open, since GDI+ may read from it for as long as
                    // the image lives.
                    pic.Image = Image.FromStream(new MemoryStream(data));
                    return pic;
                }
                catch (ArgumentException)
                {
                    // Not a picture GDI+ can read after all: show its bytes.
                }
            }
            if (type == SignatureTypeDetect.FileType.Text || type == SignatureTypeDetect.FileType.Html)
            {
                TextBox text = Box();
                text.WordWrap = true;
                // The text box needs CRLF breaks: CRLF is first reduced to LF, then every LF
                // becomes Environment.NewLine, so text with one bare LF and one CRLF ends up with
                // two CRLF breaks on Windows.
                text.Text = Encoding.Default.GetString(data).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                return text;
            }
            return HexView(data, sign);
        }

        /// <summary>
        /// The detected type on top, then offset, hex and characters, 16 bytes a line.
        /// </summary>
        private Control HexView(byte[] data, Signatures.FileSignatures sign)
        {
            StringBuilder sb = new StringBuilder();
            // A null extension means no signature matched.
            sb.AppendLine(sign.extension == null ? Constants.Preview_SignatureUnkn
                : string.Format(Constants.Preview_SignTypeDetect, sign.extension, sign.filetype));
            sb.AppendLine();
            // At most HexBytes bytes: a 20-byte file gives two lines, at offsets 00000000 and
            // 00000010.
            int n = Math.Min(data.Length, HexBytes);
            for (int line = 0; line < n; line += 16)
            {
                sb.Append(line.ToString("X8")).Append("  ");
                StringBuilder chars = new StringBuilder();
                for (int i = line; i < line + 16; i++)
                {
                    // Past the end, three spaces stand in for each missing byte so the character
                    // column lines up: the second line of the 20-byte file shows 4 bytes and 12
                    // blanks.
                    sb.Append(i < n ? data[i].ToString("X2") + " " : "   ");
                    // Only printable ASCII, 0x20 to 0x7E, is shown as itself; other bytes print as
                    // a dot.
                    if (i < n)
                        chars.Append(data[i] >= 0x20 && data[i] < 0x7F ? (char)data[i] : '.');
                }
                sb.Append(' ').AppendLine(chars.ToString());
            }
            TextBox hex = Box();
            // A monospace font keeps the columns aligned.
            hex.Font = new Font(FontFamily.GenericMonospace, 9f);
            hex.Text = sb.ToString();
            return hex;
        }

        private static TextBox Box()
        {
            TextBox box = new TextBox();
            box.Multiline = true;
            box.ReadOnly = true;
            box.BackColor = Color.White;
            box.ScrollBars = ScrollBars.Both;
            // Off by default; the text view turns it back on.
            box.WordWrap = false;
            return box;
        }

        private static Label Note(string text)
        {
            Label label = new Label();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleCenter;
            return label;
        }
    }
}
