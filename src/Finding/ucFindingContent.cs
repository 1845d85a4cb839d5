/*
 * Provides the search-filter panel of the recovery wizard: file name or regular expression, size
 * with a comparison sign and unit, a date (created, accessed or modified) taken either as a recent
 * span or as a from–to range, file attributes, and an only-deleted switch. The constructor builds
 * the controls through InitializeComponent and then replaces their texts and list items with
 * strings from Constants. Each section's check box turns its panel on or off, and the two date
 * pickers are kept in order. Most controls are public fields, so other code reads the filter
 * values straight from them.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace FileRecoveryWizard.Finding
{
	/// <summary>
	/// Содержимое контрола, выполняющего поиск файлов
	/// </summary>
	public class ucFindingContent : UserControl
	{
		#region Designer generate members
		/// <summary>
		/// Disposed in Dispose; InitializeComponent never assigns it, so it stays null and
		/// Dispose's null check skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label label2;
		private Label label1;
		public Label label6;
		public Label label5;
		public Label label4;
		public Label label3;
		public CheckBox checkBoxDeleted;
		public Panel panelAttr;
		public CheckBox checkBoxArch;
		public CheckBox checkBoxOnlyread;
		public CheckBox checkBoxSystem;
		public CheckBox checkBoxHidden;
		public CheckBox checkBoxAttr;
		public Panel panelDate;
		public DateTimePicker dateTimePickerEnd;
		public DateTimePicker dateTimePickerStart;
		public ComboBox comboBoxLastDate;
		public RadioButton radioButtonPeriod;
		public ComboBox comboBoxDateUse;
		public RadioButton radioButtonLast;
		public CheckBox checkBoxDate;
		public Panel panelSize;
		public NumericUpDown numericUpDownSize;
		public ComboBox comboBoxWidth;
		public ComboBox comboBoxCompare;
		public CheckBox checkBoxSize;
		public Panel panelName;
		public TextBox BoxNameRegex;
		public CheckBox UseRegex;
		public CheckBox checkBoxName;
		#endregion

		#region Form constructor
		/// <summary>
		/// Конструктор контрола
		/// </summary>
		public ucFindingContent()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Инициализируем контрол данными
			//
			checkBoxName.Text = Constants.Find_lblName;
			// Runs after InitializeComponent, because the controls and their designer items must
			// exist before their texts are replaced.
			UseRegex.Text = Constants.Find_chcRegEx;

			// Items are replaced by index rather than added, so the count and order set in
			// InitializeComponent are kept; indexes 0–3 need all four unit entries to exist
			// already.
			checkBoxSize.Text = Constants.Find_lblSize;
			comboBoxWidth.Items[0] = Constants.Find_ddBytes;
			comboBoxWidth.Items[1] = Constants.Find_ddKb;
			comboBoxWidth.Items[2] = Constants.Find_ddMb;
			comboBoxWidth.Items[3] = Constants.Find_ddGb;

			checkBoxDate.Text = Constants.Find_lblDate;
			comboBoxDateUse.Items[0] = Constants.Find_ddCreated;
			comboBoxDateUse.Items[1] = Constants.Find_ddAccessed;
			comboBoxDateUse.Items[2] = Constants.Find_ddModified;
			radioButtonLast.Text = Constants.Find_lblOver;
			// Indexes 0–9 match the ten spans InitializeComponent adds, in the same order from one
			// hour to six months.
			comboBoxLastDate.Items[0] = Constants.Find_dd1h;
			comboBoxLastDate.Items[1] = Constants.Find_dd5h;
			comboBoxLastDate.Items[2] = Constants.Find_dd10h;
			comboBoxLastDate.Items[3] = Constants.Find_dd24h;
			comboBoxLastDate.Items[4] = Constants.Find_dd3d;
			comboBoxLastDate.Items[5] = Constants.Find_dd1w;
			comboBoxLastDate.Items[6] = Constants.Find_dd2w;
			comboBoxLastDate.Items[7] = Constants.Find_dd1m;
			comboBoxLastDate.Items[8] = Constants.Find_dd3m;
			comboBoxLastDate.Items[9] = Constants.Find_dd6m;
			radioButtonPeriod.Text = Constants.Find_lblPeriod;
			label1.Text = Constants.Find_lblFrom;
			label2.Text = Constants.Find_lblTo;

			checkBoxAttr.Text = Constants.Find_lblAttributes;
			checkBoxHidden.Text = Constants.Find_lvlHidden;
			checkBoxSystem.Text = Constants.Find_lblSystem;
			checkBoxArch.Text = Constants.Find_lblArchive;
			checkBoxOnlyread.Text = Constants.Find_lblReadOnly;

			checkBoxDeleted.Text = Constants.Find_lblOnlyDeleted;
		}
		#endregion

		#region Events processing
		/// <summary>
		/// Переключение позволности поиска по имени
		/// </summary>
		private void checkBoxName_CheckedChanged(object sender, EventArgs e)
		{
			// Disabling the panel also disables the controls inside it. The designer starts every
			// panel disabled, so a section stays inactive until its box is checked.
			panelName.Enabled = checkBoxName.Checked;
		}

		/// <summary>
		/// Переключение позволности поиска по размеру
		/// </summary>
		private void checkBoxSize_CheckedChanged(object sender, EventArgs e)
		{
			panelSize.Enabled = checkBoxSize.Checked;
		}

		/// <summary>
		/// Переключение позволности поиска по дате файла
		/// </summary>
		private void checkBoxDate_CheckedChanged(object sender, EventArgs e)
		{
			panelDate.Enabled = checkBoxDate.Checked;
		}

		/// <summary>
		/// Согласование конечной даты при изменении стартовой
		/// </summary>
		private void dateTimePickerStart_ValueChanged(object sender, EventArgs e)
		{
			// Keeps start no later than end: if end is the 10th and start is moved to the 12th,
			// end becomes the 12th too.
			if (dateTimePickerStart.Value > dateTimePickerEnd.Value)
			{
				dateTimePickerEnd.Value = dateTimePickerStart.Value;
			}
		}

		/// <summary>
		/// Согласование стартовой даты при изменении конечной
		/// </summary>
		private void dateTimePickerEnd_ValueChanged(object sender, EventArgs e)
		{
			// Setting start here raises start's ValueChanged, but start now equals end, so that
			// handler changes nothing and the two handlers don't loop.
			if (dateTimePickerEnd.Value < dateTimePickerStart.Value)
			{
				dateTimePickerStart.Value = dateTimePickerEnd.Value;
			}
		}

		/// <summary>
		/// Переключение позволности поиска по атрибутам файла
		/// </summary>
		private void checkBoxAttr_CheckedChanged(object sender, EventArgs e)
		{
			panelAttr.Enabled = checkBoxAttr.Checked;
		}
		#endregion

		#region Others methods
		/// <summary>
		/// Освобождение ресурсов контрола
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose, not when called with disposing
			// false.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Creates and lays out every child control, adds the default items and wires the
		/// CheckedChanged and ValueChanged handlers used above.
		/// </summary>
		private void InitializeComponent()
		{
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.checkBoxDeleted = new CheckBox();
            this.panelAttr = new Panel();
            this.checkBoxArch = new CheckBox();
            this.checkBoxOnlyread = new CheckBox();
            this.checkBoxSystem = new CheckBox();
            this.checkBoxHidden = new CheckBox();
            this.checkBoxAttr = new CheckBox();
            this.panelDate = new Panel();
            this.dateTimePickerEnd = new DateTimePicker();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dateTimePickerStart = new DateTimePicker();
            this.comboBoxLastDate = new ComboBox();
            this.radioButtonPeriod = new RadioButton();
            this.comboBoxDateUse = new ComboBox();
            this.radioButtonLast = new RadioButton();
            this.checkBoxDate = new CheckBox();
            this.panelSize = new Panel();
            this.numericUpDownSize = new NumericUpDown();
            this.comboBoxWidth = new ComboBox();
            this.comboBoxCompare = new ComboBox();
            this.checkBoxSize = new CheckBox();
            this.panelName = new Panel();
            this.BoxNameRegex = new TextBox();
            this.UseRegex = new CheckBox();
            this.checkBoxName = new CheckBox();
            this.panelAttr.SuspendLayout();
            this.panelDate.SuspendLayout();
            this.panelSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSize)).BeginInit();
            this.panelName.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(6, 382);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(353, 2);
            this.label6.TabIndex = 28;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(6, 306);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(353, 2);
            this.label5.TabIndex = 27;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(6, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(353, 2);
            this.label4.TabIndex = 26;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(6, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(353, 2);
            this.label3.TabIndex = 25;
            // 
            // checkBoxDeleted
            // 
            this.checkBoxDeleted.AutoSize = true;
            this.checkBoxDeleted.Location = new System.Drawing.Point(6, 387);
            this.checkBoxDeleted.Name = "checkBoxDeleted";
            this.checkBoxDeleted.Size = new System.Drawing.Size(106, 17);
            this.checkBoxDeleted.TabIndex = 19;
            this.checkBoxDeleted.Text = "Only deleted files";
            this.checkBoxDeleted.UseVisualStyleBackColor = true;
            // 
            // panelAttr
            // 
            this.panelAttr.Controls.Add(this.checkBoxArch);
            this.panelAttr.Controls.Add(this.checkBoxOnlyread);
            this.panelAttr.Controls.Add(this.checkBoxSystem);
            this.panelAttr.Controls.Add(this.checkBoxHidden);
            this.panelAttr.Enabled = false;
            this.panelAttr.Location = new System.Drawing.Point(25, 334);
            this.panelAttr.Name = "panelAttr";
            this.panelAttr.Size = new System.Drawing.Size(334, 45);
            this.panelAttr.TabIndex = 24;
            // 
            // checkBoxArch
            // 
            this.checkBoxArch.AutoSize = true;
            this.checkBoxArch.Location = new System.Drawing.Point(239, 0);
            this.checkBoxArch.Name = "checkBoxArch";
            this.checkBoxArch.Size = new System.Drawing.Size(62, 17);
            this.checkBoxArch.TabIndex = 17;
            this.checkBoxArch.Text = "Archive";
            this.checkBoxArch.UseVisualStyleBackColor = true;
            // 
            // checkBoxOnlyread
            // 
            this.checkBoxOnlyread.AutoSize = true;
            this.checkBoxOnlyread.Location = new System.Drawing.Point(0, 23);
            this.checkBoxOnlyread.Name = "checkBoxOnlyread";
            this.checkBoxOnlyread.Size = new System.Drawing.Size(74, 17);
            this.checkBoxOnlyread.TabIndex = 18;
            this.checkBoxOnlyread.Text = "Read only";
            this.checkBoxOnlyread.UseVisualStyleBackColor = true;
            // 
            // checkBoxSystem
            // 
            this.checkBoxSystem.AutoSize = true;
            this.checkBoxSystem.Location = new System.Drawing.Point(120, 0);
            this.checkBoxSystem.Name = "checkBoxSystem";
            this.checkBoxSystem.Size = new System.Drawing.Size(84, 17);
            this.checkBoxSystem.TabIndex = 16;
            this.checkBoxSystem.Text = "Системный";
            this.checkBoxSystem.UseVisualStyleBackColor = true;
            // 
            // checkBoxHidden
            // 
            this.checkBoxHidden.AutoSize = true;
            this.checkBoxHidden.Location = new System.Drawing.Point(0, 0);
            this.checkBoxHidden.Name = "checkBoxHidden";
            this.checkBoxHidden.Size = new System.Drawing.Size(72, 17);
            this.checkBoxHidden.TabIndex = 15;
            this.checkBoxHidden.Text = "Скрытый";
            this.checkBoxHidden.UseVisualStyleBackColor = true;
            // 
            // checkBoxAttr
            // 
            this.checkBoxAttr.AutoSize = true;
            this.checkBoxAttr.Location = new System.Drawing.Point(6, 311);
            this.checkBoxAttr.Name = "checkBoxAttr";
            this.checkBoxAttr.Size = new System.Drawing.Size(70, 17);
            this.checkBoxAttr.TabIndex = 14;
            this.checkBoxAttr.Text = "Attributes";
            this.checkBoxAttr.UseVisualStyleBackColor = true;
            this.checkBoxAttr.CheckedChanged += new System.EventHandler(this.checkBoxAttr_CheckedChanged);
            // 
            // panelDate
            // 
            this.panelDate.Controls.Add(this.dateTimePickerEnd);
            this.panelDate.Controls.Add(this.label2);
            this.panelDate.Controls.Add(this.label1);
            this.panelDate.Controls.Add(this.dateTimePickerStart);
            this.panelDate.Controls.Add(this.comboBoxLastDate);
            this.panelDate.Controls.Add(this.radioButtonPeriod);
            this.panelDate.Controls.Add(this.comboBoxDateUse);
            this.panelDate.Controls.Add(this.radioButtonLast);
            this.panelDate.Enabled = false;
            this.panelDate.Location = new System.Drawing.Point(25, 179);
            this.panelDate.Name = "panelDate";
            this.panelDate.Size = new System.Drawing.Size(334, 124);
            this.panelDate.TabIndex = 22;
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Location = new System.Drawing.Point(214, 95);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(117, 20);
            this.dateTimePickerEnd.TabIndex = 13;
            this.dateTimePickerEnd.ValueChanged += new System.EventHandler(this.dateTimePickerEnd_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(176, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "по";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "С";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Location = new System.Drawing.Point(53, 95);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(117, 20);
            this.dateTimePickerStart.TabIndex = 12;
            this.dateTimePickerStart.ValueChanged += new System.EventHandler(this.dateTimePickerStart_ValueChanged);
            // 
            // comboBoxLastDate
            // 
            this.comboBoxLastDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLastDate.FormattingEnabled = true;
            this.comboBoxLastDate.Items.AddRange(new object[] {
            "1 hour",
            "5 hours",
            "10 hours",
            "24 hours",
            "3 days",
            "1 week",
            "2 weeks",
            "1 month",
            "3 months",
            "6 months"});
            this.comboBoxLastDate.Location = new System.Drawing.Point(19, 45);
            this.comboBoxLastDate.Name = "comboBoxLastDate";
            this.comboBoxLastDate.Size = new System.Drawing.Size(300, 21);
            this.comboBoxLastDate.TabIndex = 10;
            // 
            // radioButtonPeriod
            // 
            this.radioButtonPeriod.AutoSize = true;
            this.radioButtonPeriod.Location = new System.Drawing.Point(0, 72);
            this.radioButtonPeriod.Name = "radioButtonPeriod";
            this.radioButtonPeriod.Size = new System.Drawing.Size(90, 17);
            this.radioButtonPeriod.TabIndex = 11;
            this.radioButtonPeriod.Text = "For the period";
            this.radioButtonPeriod.UseVisualStyleBackColor = true;
            // 
            // comboBoxDateUse
            // 
            this.comboBoxDateUse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDateUse.FormattingEnabled = true;
            this.comboBoxDateUse.Items.AddRange(new object[] {
            "Created",
            "Accessed",
            "Modified"});
            this.comboBoxDateUse.Location = new System.Drawing.Point(0, 0);
            this.comboBoxDateUse.Name = "comboBoxDateUse";
            this.comboBoxDateUse.Size = new System.Drawing.Size(334, 21);
            this.comboBoxDateUse.TabIndex = 8;
            // 
            // radioButtonLast
            // 
            this.radioButtonLast.AutoSize = true;
            this.radioButtonLast.Checked = true;
            this.radioButtonLast.Location = new System.Drawing.Point(0, 27);
            this.radioButtonLast.Name = "radioButtonLast";
            this.radioButtonLast.Size = new System.Drawing.Size(89, 17);
            this.radioButtonLast.TabIndex = 9;
            this.radioButtonLast.TabStop = true;
            this.radioButtonLast.Text = "Over the past";
            this.radioButtonLast.UseVisualStyleBackColor = true;
            // 
            // checkBoxDate
            // 
            this.checkBoxDate.AutoSize = true;
            this.checkBoxDate.Location = new System.Drawing.Point(6, 156);
            this.checkBoxDate.Name = "checkBoxDate";
            this.checkBoxDate.Size = new System.Drawing.Size(49, 17);
            this.checkBoxDate.TabIndex = 7;
            this.checkBoxDate.Text = "Date";
            this.checkBoxDate.UseVisualStyleBackColor = true;
            this.checkBoxDate.CheckedChanged += new System.EventHandler(this.checkBoxDate_CheckedChanged);
            // 
            // panelSize
            // 
            this.panelSize.Controls.Add(this.numericUpDownSize);
            this.panelSize.Controls.Add(this.comboBoxWidth);
            this.panelSize.Controls.Add(this.comboBoxCompare);
            this.panelSize.Enabled = false;
            this.panelSize.Location = new System.Drawing.Point(25, 103);
            this.panelSize.Name = "panelSize";
            this.panelSize.Size = new System.Drawing.Size(334, 45);
            this.panelSize.TabIndex = 20;
            // 
            // numericUpDownSize
            // 
            this.numericUpDownSize.Location = new System.Drawing.Point(58, 1);
            this.numericUpDownSize.Maximum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.numericUpDownSize.Name = "numericUpDownSize";
            this.numericUpDownSize.Size = new System.Drawing.Size(162, 20);
            this.numericUpDownSize.TabIndex = 5;
            // 
            // comboBoxWidth
            // 
            this.comboBoxWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWidth.FormattingEnabled = true;
            this.comboBoxWidth.Items.AddRange(new object[] {
            "Bytes",
            "KB",
            "MB",
            "GB"});
            this.comboBoxWidth.Location = new System.Drawing.Point(226, 1);
            this.comboBoxWidth.Name = "comboBoxWidth";
            this.comboBoxWidth.Size = new System.Drawing.Size(108, 21);
            this.comboBoxWidth.TabIndex = 6;
            // 
            // comboBoxCompare
            // 
            this.comboBoxCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCompare.FormattingEnabled = true;
            this.comboBoxCompare.Items.AddRange(new object[] {
            ">",
            "<",
            "="});
            this.comboBoxCompare.Location = new System.Drawing.Point(0, 0);
            this.comboBoxCompare.Name = "comboBoxCompare";
            this.comboBoxCompare.Size = new System.Drawing.Size(52, 21);
            this.comboBoxCompare.TabIndex = 4;
            // 
            // checkBoxSize
            // 
            this.checkBoxSize.AutoSize = true;
            this.checkBoxSize.Location = new System.Drawing.Point(6, 80);
            this.checkBoxSize.Name = "checkBoxSize";
            this.checkBoxSize.Size = new System.Drawing.Size(63, 17);
            this.checkBoxSize.TabIndex = 3;
            this.checkBoxSize.Text = "File size";
            this.checkBoxSize.UseVisualStyleBackColor = true;
            this.checkBoxSize.CheckedChanged += new System.EventHandler(this.checkBoxSize_CheckedChanged);
            // 
            // panelName
            // 
            this.panelName.Controls.Add(this.BoxNameRegex);
            this.panelName.Controls.Add(this.UseRegex);
            this.panelName.Enabled = false;
            this.panelName.Location = new System.Drawing.Point(25, 29);
            this.panelName.Name = "panelName";
            this.panelName.Size = new System.Drawing.Size(334, 45);
            this.panelName.TabIndex = 18;
            // 
            // BoxNameRegex
            // 
            this.BoxNameRegex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.BoxNameRegex.Location = new System.Drawing.Point(0, 0);
            this.BoxNameRegex.Name = "BoxNameRegex";
            this.BoxNameRegex.Size = new System.Drawing.Size(334, 20);
            this.BoxNameRegex.TabIndex = 1;
            // 
            // UseRegex
            // 
            this.UseRegex.AutoSize = true;
            this.UseRegex.Location = new System.Drawing.Point(0, 26);
            this.UseRegex.Name = "UseRegex";
            this.UseRegex.Size = new System.Drawing.Size(122, 17);
            this.UseRegex.TabIndex = 2;
            this.UseRegex.Text = "Regular Expressions";
            this.UseRegex.UseVisualStyleBackColor = true;
            // 
            // checkBoxName
            // 
            this.checkBoxName.AutoSize = true;
            this.checkBoxName.Location = new System.Drawing.Point(6, 6);
            this.checkBoxName.Name = "checkBoxName";
            this.checkBoxName.Size = new System.Drawing.Size(71, 17);
            this.checkBoxName.TabIndex = 0;
            this.checkBoxName.Text = "File name";
            this.checkBoxName.UseVisualStyleBackColor = true;
            this.checkBoxName.CheckedChanged += new System.EventHandler(this.checkBoxName_CheckedChanged);
            // 
            // ucFindingContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBoxDeleted);
            this.Controls.Add(this.panelAttr);
            this.Controls.Add(this.checkBoxAttr);
            this.Controls.Add(this.panelDate);
            this.Controls.Add(this.checkBoxDate);
            this.Controls.Add(this.panelSize);
            this.Controls.Add(this.checkBoxSize);
            this.Controls.Add(this.panelName);
            this.Controls.Add(this.checkBoxName);
            this.Name = "ucFindingContent";
            this.Size = new System.Drawing.Size(379, 412);
            this.panelAttr.ResumeLayout(false);
            this.panelAttr.PerformLayout();
            this.panelDate.ResumeLayout(false);
            this.panelDate.PerformLayout();
            this.panelSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSize)).EndInit();
            this.panelName.ResumeLayout(false);
            this.panelName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
