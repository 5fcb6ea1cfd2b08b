namespace ValneVex.Scheduler
{
    partial class TriggerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelLine;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.CheckBox checkBoxActive;
        private System.Windows.Forms.Panel panelHost;
        private System.Windows.Forms.Label labelTrigger;
        private System.Windows.Forms.ComboBox comboBoxTrigger;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartdate;
        private System.Windows.Forms.DateTimePicker dateTimePickerStarttime;
        private System.Windows.Forms.Label labelUTC;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLine = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.checkBoxActive = new System.Windows.Forms.CheckBox();
            this.panelHost = new System.Windows.Forms.Panel();
            this.labelTrigger = new System.Windows.Forms.Label();
            this.comboBoxTrigger = new System.Windows.Forms.ComboBox();
            this.labelStart = new System.Windows.Forms.Label();
            this.dateTimePickerStartdate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStarttime = new System.Windows.Forms.DateTimePicker();
            this.labelUTC = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panelLine
            // 
            this.panelLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLine.Location = new System.Drawing.Point(12, 267);
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new System.Drawing.Size(473, 1);
            this.panelLine.TabIndex = 13;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Image = global::ValneVex.Properties.Resources.DontUseIt;
            this.buttonCancel.Location = new System.Drawing.Point(395, 286);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Image = global::ValneVex.Properties.Resources.UseIt;
            this.buttonSave.Location = new System.Drawing.Point(299, 286);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 23);
            this.buttonSave.TabIndex = 11;
            this.buttonSave.Text = "Save";
            this.buttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // checkBoxActive
            // 
            this.checkBoxActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxActive.AutoSize = true;
            this.checkBoxActive.Location = new System.Drawing.Point(12, 290);
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.Size = new System.Drawing.Size(101, 17);
            this.checkBoxActive.TabIndex = 10;
            this.checkBoxActive.Text = "Trigger is active";
            this.checkBoxActive.UseVisualStyleBackColor = true;
            // 
            // panelHost
            // 
            this.panelHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHost.Location = new System.Drawing.Point(12, 96);
            this.panelHost.Name = "panelHost";
            this.panelHost.Size = new System.Drawing.Size(472, 165);
            this.panelHost.TabIndex = 9;
            // 
            // labelTrigger
            // 
            this.labelTrigger.AutoSize = true;
            this.labelTrigger.Location = new System.Drawing.Point(9, 9);
            this.labelTrigger.Name = "labelTrigger";
            this.labelTrigger.Size = new System.Drawing.Size(40, 13);
            this.labelTrigger.TabIndex = 8;
            this.labelTrigger.Text = "Trigger";
            // 
            // comboBoxTrigger
            // 
            this.comboBoxTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigger.FormattingEnabled = true;
            this.comboBoxTrigger.Location = new System.Drawing.Point(12, 25);
            this.comboBoxTrigger.Name = "comboBoxTrigger";
            this.comboBoxTrigger.Size = new System.Drawing.Size(472, 21);
            this.comboBoxTrigger.TabIndex = 7;
            this.comboBoxTrigger.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTrigger_SelectedIndexChanged);
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(9, 63);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(29, 13);
            this.labelStart.TabIndex = 14;
            this.labelStart.Text = "Start";
            // 
            // dateTimePickerStartdate
            // 
            this.dateTimePickerStartdate.Location = new System.Drawing.Point(67, 60);
            this.dateTimePickerStartdate.Name = "dateTimePickerStartdate";
            this.dateTimePickerStartdate.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerStartdate.TabIndex = 15;
            // 
            // dateTimePickerStarttime
            // 
            this.dateTimePickerStarttime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerStarttime.Location = new System.Drawing.Point(273, 60);
            this.dateTimePickerStarttime.Name = "dateTimePickerStarttime";
            this.dateTimePickerStarttime.ShowUpDown = true;
            this.dateTimePickerStarttime.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerStarttime.TabIndex = 16;
            // 
            // labelUTC
            // 
            this.labelUTC.AutoSize = true;
            this.labelUTC.Location = new System.Drawing.Point(359, 63);
            this.labelUTC.Name = "labelUTC";
            this.labelUTC.Size = new System.Drawing.Size(0, 13);
            this.labelUTC.TabIndex = 17;
            // 
            // TriggerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 321);
            this.Controls.Add(this.labelUTC);
            this.Controls.Add(this.dateTimePickerStarttime);
            this.Controls.Add(this.dateTimePickerStartdate);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.panelLine);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.checkBoxActive);
            this.Controls.Add(this.panelHost);
            this.Controls.Add(this.labelTrigger);
            this.Controls.Add(this.comboBoxTrigger);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TriggerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TriggerForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
