namespace ValneVex.Scheduler.Pages
{
    public partial class TriggerMonthlyPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMonths = new System.Windows.Forms.Label();
            this.checkedListBoxMonths = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxDays = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxEvery = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxWeekdays = new System.Windows.Forms.CheckedListBox();
            this.radioButtonDays = new System.Windows.Forms.RadioButton();
            this.radioButtonOn = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // labelMonths
            // 
            this.labelMonths.AutoSize = true;
            this.labelMonths.Location = new System.Drawing.Point(-3, 3);
            this.labelMonths.Name = "labelMonths";
            this.labelMonths.Size = new System.Drawing.Size(42, 13);
            this.labelMonths.TabIndex = 0;
            this.labelMonths.Text = "Months";
            // 
            // checkedListBoxMonths
            // 
            this.checkedListBoxMonths.CheckOnClick = true;
            this.checkedListBoxMonths.FormattingEnabled = true;
            this.checkedListBoxMonths.Location = new System.Drawing.Point(62, 3);
            this.checkedListBoxMonths.Name = "checkedListBoxMonths";
            this.checkedListBoxMonths.Size = new System.Drawing.Size(191, 49);
            this.checkedListBoxMonths.TabIndex = 1;
            this.checkedListBoxMonths.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxMonths_SelectedIndexChanged);
            // 
            // checkedListBoxDays
            // 
            this.checkedListBoxDays.CheckOnClick = true;
            this.checkedListBoxDays.FormattingEnabled = true;
            this.checkedListBoxDays.Location = new System.Drawing.Point(62, 58);
            this.checkedListBoxDays.Name = "checkedListBoxDays";
            this.checkedListBoxDays.Size = new System.Drawing.Size(191, 49);
            this.checkedListBoxDays.TabIndex = 3;
            this.checkedListBoxDays.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxDays_SelectedIndexChanged);
            // 
            // checkedListBoxEvery
            // 
            this.checkedListBoxEvery.CheckOnClick = true;
            this.checkedListBoxEvery.FormattingEnabled = true;
            this.checkedListBoxEvery.Location = new System.Drawing.Point(62, 113);
            this.checkedListBoxEvery.Name = "checkedListBoxEvery";
            this.checkedListBoxEvery.Size = new System.Drawing.Size(191, 34);
            this.checkedListBoxEvery.TabIndex = 5;
            this.checkedListBoxEvery.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxEvery_SelectedIndexChanged);
            // 
            // checkedListBoxWeekdays
            // 
            this.checkedListBoxWeekdays.CheckOnClick = true;
            this.checkedListBoxWeekdays.FormattingEnabled = true;
            this.checkedListBoxWeekdays.Location = new System.Drawing.Point(259, 113);
            this.checkedListBoxWeekdays.Name = "checkedListBoxWeekdays";
            this.checkedListBoxWeekdays.Size = new System.Drawing.Size(191, 34);
            this.checkedListBoxWeekdays.TabIndex = 6;
            this.checkedListBoxWeekdays.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxWeekdays_SelectedIndexChanged);
            // 
            // radioButtonDays
            // 
            this.radioButtonDays.AutoSize = true;
            this.radioButtonDays.Location = new System.Drawing.Point(0, 58);
            this.radioButtonDays.Name = "radioButtonDays";
            this.radioButtonDays.Size = new System.Drawing.Size(49, 17);
            this.radioButtonDays.TabIndex = 7;
            this.radioButtonDays.TabStop = true;
            this.radioButtonDays.Text = "Days";
            this.radioButtonDays.UseVisualStyleBackColor = true;
            this.radioButtonDays.CheckedChanged += new System.EventHandler(this.radioButtonDays_CheckedChanged);
            // 
            // radioButtonOn
            // 
            this.radioButtonOn.AutoSize = true;
            this.radioButtonOn.Location = new System.Drawing.Point(0, 113);
            this.radioButtonOn.Name = "radioButtonOn";
            this.radioButtonOn.Size = new System.Drawing.Size(39, 17);
            this.radioButtonOn.TabIndex = 8;
            this.radioButtonOn.TabStop = true;
            this.radioButtonOn.Text = "On";
            this.radioButtonOn.UseVisualStyleBackColor = true;
            this.radioButtonOn.CheckedChanged += new System.EventHandler(this.radioButtonOn_CheckedChanged);
            // 
            // TriggerMonthlyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioButtonOn);
            this.Controls.Add(this.radioButtonDays);
            this.Controls.Add(this.checkedListBoxWeekdays);
            this.Controls.Add(this.checkedListBoxEvery);
            this.Controls.Add(this.checkedListBoxDays);
            this.Controls.Add(this.checkedListBoxMonths);
            this.Controls.Add(this.labelMonths);
            this.Name = "TriggerMonthlyPage";
            this.Size = new System.Drawing.Size(467, 196);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelMonths;
        private System.Windows.Forms.CheckedListBox checkedListBoxMonths;
        private System.Windows.Forms.CheckedListBox checkedListBoxDays;
        private System.Windows.Forms.CheckedListBox checkedListBoxEvery;
        private System.Windows.Forms.CheckedListBox checkedListBoxWeekdays;
        private System.Windows.Forms.RadioButton radioButtonDays;
        private System.Windows.Forms.RadioButton radioButtonOn;
    }
}
