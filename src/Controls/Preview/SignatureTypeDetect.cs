/*
 * Decides how the preview shows a file's bytes. With no stored signature id (0), it tries the
 * entries of the preview signature list in their enumeration order. An entry matches only if each
 * of its byte patterns fits inside the stream and equals the bytes at its offset, and the first
 * match's extension picks the preview kind through GetType. With a nonzero id, the stored entry is
 * used without reading the stream. If no entry matches, IsText decides between Text and Uncnown.
 */
using System;
using System.IO;
using BraviRex.Signatures;
using static BraviRex.Signatures.Signatures;
using foto = FileRecoveryWizard.Controls.FileTypesStep.foto;
using FileRecoveryWizard.Controls.Preview;
using FileRecoveryWizard.Controls;
using FileRecoveryWizard.Controls.FileTypesStep;

namespace FileRecoveryWizard.Controls.Preview
{
    class SignatureTypeDetect
    {
        public enum FileType
        {
            PictureBoxSupport,
            Html,
            Text,
            Uncnown
        }

        /// <summary>
        /// Returns Uncnown and an empty outSign when nothing matches or when any exception is
        /// thrown, and Text when no signature matches but the bytes read as text. Exceptions are
        /// logged, not rethrown. Seek and Read move the position of str.
        /// </summary>
        public static FileType GetFileType(MemoryStream str, ucPreview.FSInfo fsinfo, out FileSignatures outSign)
        {
            FileType fType = FileType.Uncnown;
            outSign = new FileSignatures();

            try
            {
                // A nonzero id missing from the list throws inside the try and ends as Uncnown
                // with the default outSign.
                if (fsinfo.fi.SignatureID == 0)
                {
                    foreach (FileSignatures signToCheck in foto.Signatures.PreviewSignatureList.Values)
                    {
                        bool mismatch = false;
                        // An entry with no patterns leaves mismatch false, so it matches any
                        // stream.
                        foreach (Signature sign in signToCheck.signatures)
                        {
                            // Example: a 4-byte pattern at offset 8 needs a stream of at least 12
                            // bytes. A shorter stream makes that pattern a mismatch without
                            // reading it; later patterns are still read but cannot clear the flag.
                            if (sign.offset + sign.bytes.Length > str.Length)
                                mismatch = true;
                            else
                            {
                                byte[] arrByteToTest = new byte[sign.bytes.Length];
                                str.Seek(sign.offset, SeekOrigin.Begin);
                                str.Read(arrByteToTest, 0, arrByteToTest.Length);
                                for (int i = 0; i < arrByteToTest.Length; i++)
                                {
                                    if (arrByteToTest[i] != sign.bytes[i])
                                    {
                                        mismatch = true;
                                        break;
                                    }
                                }

                                if (mismatch)
                                    break;
                            }
                        }
                        if (!mismatch)
                        {
                            outSign = signToCheck;
                            // The search stops at the first match, even when GetType maps its
                            // extension to Uncnown.
                            return GetType(signToCheck.extension);
                        }
                    }
                    if (IsText(str))
                        return FileType.Text;
                }
                else
                {
                    outSign = foto.Signatures.PreviewSignatureList[fsinfo.fi.SignatureID];
                    return GetType(foto.Signatures.PreviewSignatureList[fsinfo.fi.SignatureID].extension);
                }
            }
            catch (Exception ex)
            {
                frmMain.myForm.mylog.CreateMessage(ex.ToString(), FileRecoveryWizard.Classes.Log.LogType.error);
            }

            return fType;
        }

        /// <summary>
        /// Text when the first 4 KB hold no control bytes other than tab, line feed, form feed
        /// and carriage return.
        /// </summary>
        private static bool IsText(MemoryStream str)
        {
            // Example: a 100-byte stream is checked in full, while a 10000-byte stream is checked
            // only for its first 4096 bytes.
            byte[] head = new byte[Math.Min(str.Length, 4096)];
            str.Seek(0, SeekOrigin.Begin);
            str.Read(head, 0, head.Length);
            foreach (byte b in head)
                if (b < 0x20 && b != 9 && b != 10 && b != 12 && b != 13)
                    return false;
            // An empty stream has no byte to reject, so the length test makes it non-text.
            return head.Length > 0;
        }

        /// <summary>
        /// Matches the extension exactly, including case and the leading dot, so ".JPG" or ".txt"
        /// give Uncnown.
        /// </summary>
        private static SignatureTypeDetect.FileType GetType(string ext)
        {
            FileType fType = FileType.Uncnown;

            switch (ext)
            {
                case ".bmp":
                case ".png":
                case ".gif":
                case ".jpg":
                case ".jpeg":
                case ".ico":
                    fType = FileType.PictureBoxSupport;
                    break;
                case ".htm":
                case ".html":
                    fType = FileType.Html;
                    break;
                default:
                    fType = FileType.Uncnown;
                    break;
            }

            return fType;
        }

    }
}
