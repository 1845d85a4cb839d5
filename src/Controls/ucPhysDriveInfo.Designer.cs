using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FileRecoveryWizard.Controls
{
    partial class ucPhysDriveInfo
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listView1 = new FlickerFreeListView();
            this.colName = new ColumnHeader();
            this.colValue = new ColumnHeader();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.BorderStyle = BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.colName,
            this.colValue});
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(609, 560);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 150;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 300;
            // 
            // ucPhysDriveInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Name = "ucPhysDriveInfo";
            this.Size = new Size(609, 560);
            this.Load += new EventHandler(this.ucPhysDriveInfo_Load);
            this.ResumeLayout(false);

        }

        private FlickerFreeListView listView1;
        private ColumnHeader colName;
        private ColumnHeader colValue;
    }
}
