/*
 * Footer strip that shows one line of text, set through BottomText.
 */
namespace FileRecoveryWizard.Controls;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class ucBottomText : UserControl
{
    private string _bottomtext;

    private IContainer components = null;

    private Label lblText;

    /// <summary>
    /// The setter stores the value and copies it into the label. The getter returns only the stored
    /// value, so it is null until first set, even though the label shows its default text.
    /// </summary>
    public string BottomText
    {
        get
        {
            return this._bottomtext;
        }
        set
        {
            this._bottomtext = value;
            this.lblText.Text = value;
        }
    }

    public ucBottomText()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.lblText = new Label();
        base.SuspendLayout();
        this.lblText.AutoSize = true;
        this.lblText.Location = new Point(11, 12);
        this.lblText.Name = "lblText";
        this.lblText.Size = new Size(120, 13);
        this.lblText.TabIndex = 0;
        this.lblText.Text = "Click Next to continue...";
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.Controls.Add(this.lblText);
        base.Name = "ucBottomText";
        base.Size = new Size(540, 36);
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
