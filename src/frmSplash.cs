/*
 * Shows a borderless splash screen that fades in and then loads file-signature definitions from an
 * embedded XML resource into the shared dictionaries of FileTypesStep.foto.Signatures. Load sets
 * opacity to 0 and starts timer2. Each tick adds 0.05 until opacity reaches 1, then the tick stops
 * timer2, builds the icon list, parses the signatures and starts timer1, whose tick closes the
 * form. Parsing also fills static fields, the largest offset, the largest signature length and the
 * update text, which other code reads through MaxOffsetAndSignatures and update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FileRecoveryWizard.Controls;
using FileRecoveryWizard.Properties;
using System.Xml;
using Timer=System.Windows.Forms.Timer;
using System.Collections.Generic;
using FileTypesStep = FileRecoveryWizard.Controls.FileTypesStep;

namespace FileRecoveryWizard 
{
	public class frmSplash : Form 
    {
        /// <summary>
        /// Overrides the designer's 50 ms interval for timer2 when the form loads.
        /// </summary>
        private const int TIMER_INTERVAL = 30;
    	
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label labelsplash;
        private Timer timer1;
        private Timer timer2;
        private Label labelLoadStatus;
        /// <summary>
        /// Positive, so timer2 fades in: 0 to 1 in 20 steps of 0.05, about 600 ms at 30 ms per
        /// tick.
        /// </summary>
        private double m_dblOpacityIncrement = .05;

        public frmSplash()
        {
            InitializeComponent();
            Icon = Resources.doc_set;
            BackgroundImage = Resources.splash_OR_doc;

            labelLoadStatus.Text = Constants.Splash_Loading;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            labelsplash.Text = string.Format(Constants.Splash_Copyright, DateTime.Now.Year);
            // Overrides the designer's 3000 ms, so the splash closes one second after loading
            // finishes.
            timer1.Interval = 1000;
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            Opacity = 0D;
            label1.Text = Constants.Splash_Part;
            timer2.Interval = TIMER_INTERVAL;
            timer2.Start();
        }

        private void timer1_Tick_1(object sender, EventArgs e)
        {
            timer1.Stop();
            Close();
        }

        private delegate void SetLoadLabel(string txt);

        /// <summary>
        /// Marshals the status text onto the label's thread through Invoke when called from another
        /// thread.
        /// </summary>
        private void SetLoadLabel_p(string txt)
        {
            if (labelLoadStatus.InvokeRequired)
            {
                SetLoadLabel d = new SetLoadLabel(SetLoadLabel_p);              
                labelLoadStatus.Invoke(d, new object[] {txt});
            }
            else
                labelLoadStatus.Text = txt;
        }

        /// <summary>
        /// Parses pairs of hex digits, e.g. "FFD8" gives {0xFF, 0xD8}. An odd length returns an
        /// empty array, which the loader treats as an empty signature and rejects the whole format.
        /// Non-hex digits throw FormatException, and the per-entry catch then skips that entry.
        /// </summary>
        public static byte[] StringToByteArray(string hex, string ext)
        {
            if (hex.Length % 2 > 0)
            {
                return new byte[0];
            }
            
            int numChars = hex.Length;
            byte[] bytes = new byte[numChars / 2];
            for (int i = 0; i < numChars; i+=2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        /// <summary>
        /// Largest Offset seen across all parsed signatures, including formats later rejected.
        /// Being static, the value persists between loads.
        /// </summary>
        static long maxoffset = 0;
        /// <summary>
        /// Largest total Bytes length of a single signature. With offsets 0 and 512 and lengths 4
        /// and 8, MaxOffsetAndSignatures is 512 + 8 = 520.
        /// </summary>
        static long maxsignature = 0;
        /// <summary>
        /// Text of the "Update" element; if several appear, the last one wins.
        /// </summary>
        public static string update = "";

        public static long MaxOffsetAndSignatures{
            get { return maxoffset + maxsignature; }
        }

        private void timer2_Tick_1(object sender, EventArgs e)
        {
            if (m_dblOpacityIncrement > 0)
            {
                if (Opacity < 1)
                {
                    Opacity += m_dblOpacityIncrement;
                    return;
                }
                // Stopped before loading because otherwise every later tick, with opacity already
                // 1, would run the loading again.
                timer2.Stop();

                try
                {
                    // Failures building the icon list are ignored, so signature loading still
                    // runs.
                    ExtHelper.CreateIcoList();
                }
                catch { }

                try
                {
                    // Created only when null, so entries already present are kept and new ones are
                    // added alongside.
                    if (FileTypesStep.foto.Signatures.SignaturesList == null)
                        FileTypesStep.foto.Signatures.SignaturesList = new Dictionary<int, BraviRex.Signatures.Signatures.FileSignatures>();

                    if (FileTypesStep.foto.Signatures.PreviewSignatureList == null)
                        FileTypesStep.foto.Signatures.PreviewSignatureList = new Dictionary<int, BraviRex.Signatures.Signatures.FileSignatures>();

                    // Whitelist of lowercase extensions without dots, compared with originalext.
                    // Only these formats enter SignaturesList, while PreviewSignatureList takes
                    // every accepted format.
                    string pp = "max;3ds;lit;pdf;eps;chm;hlp;txt;xml;rtf;wri;wpc;wks;wk1;vcf;zip;rar;cab;tar;lzh;gzip;gz;ace;ain;arj;bzip;ha;hyp;jar;rk;uc2;z;zoo;mdb;accdb;pgp;xls;ppt;pub;puz;mpp;vsd;wps;cal;doc;xlsx;docx;gsa;xsn;one;pptx;html;htm;mht";
                    System.Collections.Generic.List<string> allowedext = new System.Collections.Generic.List<string>(pp.Split(new char[] { ';' }));

                    XmlDocument doc = new XmlDocument();
                    // Each child of the root element describes one format, except "Update", which
                    // holds the update text.
                    doc.LoadXml(Resources.signatures);

                    foreach (XmlNode fileP2 in doc.DocumentElement.ChildNodes)
                    {
                        try
                        {
                            if(fileP2.Name == "Update"){
                                    update = fileP2.InnerText;
                                    continue;
                            }

                            BraviRex.Signatures.Signatures.FileSignatures sig = new BraviRex.Signatures.Signatures.FileSignatures();
                            sig.signatures = new List<BraviRex.Signatures.Signatures.Signature>();
                            // Set if any signature of this format has empty or odd-length Bytes;
                            // the whole format is then dropped.
                            bool isSignArrayEmpty = false;

                            foreach (XmlNode p2 in fileP2.ChildNodes)
                            {
                                if (p2.Name == "FileType")
                                    sig.filetype = p2.InnerText;
                                if (p2.Name == "Ext")
                                {
                                    // "PDF" gives extension ".pdf" and originalext "pdf".
                                    sig.extension = "." + p2.InnerText.ToLower();
                                    sig.originalext = p2.InnerText.ToLower();
                                }
                                // A non-numeric ID throws, and the per-entry catch skips the
                                // format.
                                if (p2.Name == "ID")
                                    sig.ID = Convert.ToInt32(p2.InnerText);

                                // The mere presence of an Enable element disables the format,
                                // whatever its text.
                                if (p2.Name == "Enable")
                                    sig.Enabled = false;

                                if (p2.Name == "Signatures"){
                                        foreach (XmlNode p3 in p2.ChildNodes){
                                            BraviRex.Signatures.Signatures.Signature ss = new BraviRex.Signatures.Signatures.Signature();
                                            // Sums the Bytes lengths inside this one signature
                                            // element.
                                            long maxsynlength = 0;  // это вроде Длина

                                            foreach (XmlNode fp3 in p3.ChildNodes){
                                                if (fp3.Name == "Bytes") {
                                                        ss.bytes = StringToByteArray(fp3.InnerText, sig.extension);
                                                        maxsynlength += ss.bytes.Length;
                                                        if (ss.bytes.Length == 0) {
                                                                isSignArrayEmpty = true;
                                                        }
                                                    }
                                                    if (fp3.Name == "Offset") { 
                                                        ss.offset = Convert.ToInt32(fp3.InnerText); 
                                                        if (maxoffset < ss.offset) 
                                                        maxoffset = ss.offset;
                                                    }
                                                }
                                                sig.signatures.Add(ss);
                                                if (maxsignature < maxsynlength) maxsignature = maxsynlength;
                                            }
                                        }
                                    }

                                    // Duplicate IDs: the first accepted format keeps its place in
                                    // SignaturesList. Formats outside the whitelist never enter
                                    // it, so a later format with the same ID may still be added
                                    // there.
                                    if (!isSignArrayEmpty
                                        && !FileTypesStep.foto.Signatures.SignaturesList.ContainsKey(sig.ID))
                                    {
                                        //Если этот формат файлов в списке поддерживаемых, то добавим список
                                        // мои расширения
                                        if (allowedext.Contains(sig.originalext))
                                            FileTypesStep.foto.Signatures.SignaturesList.Add(sig.ID, sig);                                     

                                        // Checked separately because PreviewSignatureList can
                                        // already hold an ID that SignaturesList lacks.
                                        if (!FileTypesStep.foto.Signatures.PreviewSignatureList.ContainsKey(sig.ID))
                                            FileTypesStep.foto.Signatures.PreviewSignatureList.Add(sig.ID, sig);
                                    }

                                }
                                catch (Exception)
                                {
                                }
                            }

                        }
                    catch { }

                    // Starts the close countdown even when parsing failed, because the outer catch
                    // swallows any error.
                    timer1.Start();
                    return;
                }
                if (Opacity > 0)
                {
                    Opacity += m_dblOpacityIncrement;
                    return;
                }
                Close();
            }
        
        /// <summary>
        /// Disposes components, which own both timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.labelsplash = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.labelLoadStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(104, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "#";
            // 
            // labelsplash
            // 
            this.labelsplash.BackColor = System.Drawing.Color.Transparent;
            this.labelsplash.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelsplash.ForeColor = System.Drawing.Color.White;
            this.labelsplash.Location = new System.Drawing.Point(0, 448);
            this.labelsplash.Name = "labelsplash";
            this.labelsplash.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelsplash.Size = new System.Drawing.Size(746, 22);
            this.labelsplash.TabIndex = 4;
            this.labelsplash.Text = "#";
            this.labelsplash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // timer2
            // 
            this.timer2.Interval = 50;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick_1);
            // 
            // labelLoadStatus
            // 
            this.labelLoadStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLoadStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelLoadStatus.ForeColor = System.Drawing.Color.White;
            this.labelLoadStatus.Location = new System.Drawing.Point(385, 448);
            this.labelLoadStatus.Name = "labelLoadStatus";
            this.labelLoadStatus.Size = new System.Drawing.Size(349, 22);
            this.labelLoadStatus.TabIndex = 6;
            this.labelLoadStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::FileRecoveryWizard.Properties.Resources.splash_OR_photo;
            this.ClientSize = new System.Drawing.Size(746, 470);
            this.Controls.Add(this.labelLoadStatus);
            this.Controls.Add(this.labelsplash);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmSplash_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
