namespace ValneVex.Scheduler.Pages
{
    public partial class TriggerWeeklyPage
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
            this.labelEveryXWeek = new System.Windows.Forms.Label();
            this.textBoxEverXWeeks = new System.Windows.Forms.TextBox();
            this.labelWeekRepeatOn = new System.Windows.Forms.Label();
            this.checkBoxMonday = new System.Windows.Forms.CheckBox();
            this.checkBoxThuesday = new System.Windows.Forms.CheckBox();
            this.checkBoxWednesday = new System.Windows.Forms.CheckBox();
            this.checkBoxThursday = new System.Windows.Forms.CheckBox();
            this.checkBoxFriday = new System.Windows.Forms.CheckBox();
            this.checkBoxSaturday = new System.Windows.Forms.CheckBox();
            this.checkBoxSunday = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelEveryXWeek
            // 
            this.labelEveryXWeek.AutoSize = true;
            this.labelEveryXWeek.Location = new System.Drawing.Point(17, 32);
            this.labelEveryXWeek.Name = "labelEveryXWeek";
            this.labelEveryXWeek.Size = new System.Drawing.Size(34, 13);
            this.labelEveryXWeek.TabIndex = 0;
            this.labelEveryXWeek.Text = "Every";
            // 
            // textBoxEverXWeeks
            // 
            this.textBoxEverXWeeks.Location = new System.Drawing.Point(67, 29);
            this.textBoxEverXWeeks.Name = "textBoxEverXWeeks";
            this.textBoxEverXWeeks.Size = new System.Drawing.Size(40, 20);
            this.textBoxEverXWeeks.TabIndex = 1;
            this.textBoxEverXWeeks.TextChanged += new System.EventHandler(this.textBoxEverXWeeks_TextChanged);
            // 
            // labelWeekRepeatOn
            // 
            this.labelWeekRepeatOn.AutoSize = true;
            this.labelWeekRepeatOn.Location = new System.Drawing.Point(131, 32);
            this.labelWeekRepeatOn.Name = "labelWeekRepeatOn";
            this.labelWeekRepeatOn.Size = new System.Drawing.Size(81, 13);
            this.labelWeekRepeatOn.TabIndex = 2;
            this.labelWeekRepeatOn.Text = "week repeat on";
            // 
            // checkBoxMonday
            // 
            this.checkBoxMonday.AutoSize = true;
            this.checkBoxMonday.Location = new System.Drawing.Point(20, 90);
            this.checkBoxMonday.Name = "checkBoxMonday";
            this.checkBoxMonday.Size = new System.Drawing.Size(64, 17);
            this.checkBoxMonday.TabIndex = 3;
            this.checkBoxMonday.Text = "Monday";
            this.checkBoxMonday.UseVisualStyleBackColor = true;
            this.checkBoxMonday.CheckedChanged += new System.EventHandler(this.checkBoxWeekday_CheckedChanged);
            // 
            // checkBoxThuesday
            // 
            this.checkBoxThuesday.AutoSize = true;
            this.checkBoxThuesday.Location = new System.Drawing.Point(122, 90);
            this.checkBoxThuesday.Name = "checkBoxThuesday";
            this.checkBoxThuesday.Size = new System.Drawing.Size(73, 17);
            this.checkBoxThuesday.TabIndex = 4;
            this.checkBoxThuesday.Text = "Thuesday";
            this.checkBoxThuesday.UseVisualStyleBackColor = true;
            this.checkBoxThuesday.CheckedChanged += new System.EventHandler(this.checkBoxWeekday_CheckedChanged);
            // 
            // checkBoxWednesday
            // 
            this.checkBoxWednesday.AutoSize = true;
            this.checkBoxWednesday.Location = new System.Drawing.Point(225, 90);
            this.checkBoxWednesday.Name = "checkBoxWednesday";
            this.checkBoxWednesday.Size = new System.Drawing.Size(83, 17);
            this.checkBoxWednesday.TabIndex = 5;
            this.checkBoxWednesday.Text = "Wednesday";
            this.checkBoxWednesday.UseVisualStyleBackColor = true;
            this.checkBoxWednesday.CheckedChanged += new System.EventHandler(this.checkBoxWeekday_CheckedChanged);
            // 
            // checkBoxThursday
            // 
            this.checkBoxThursday.AutoSize = true;
            this.checkBoxThursday.Location = new System.Drawing.Point(334, 90);
            this.checkBoxThursday.Name = "checkBoxThursday";
            this.checkBoxThursday.Size = new System.Drawing.Size(70, 17);
            this.checkBoxThursday.TabIndex = 6;
            this.checkBoxThursday.Text = "Thursday";
            this.checkBoxThursday.UseVisualStyleBackColor = true;
            this.checkBoxThursday.CheckedChanged += new System.EventHandler(this.checkBoxWeekday_CheckedChanged);
            // 
            // checkBoxFriday
            // 
            this.checkBoxFriday.AutoSize = true;
            this.checkBoxFriday.Location = new System.Drawing.Point(20, 122);
            this.checkBoxFriday.Name = "checkBoxFriday";
            this.checkBoxFriday.Size = new System.Drawing.Size(54, 17);
            this.checkBoxFriday.TabIndex = 7;
            this.checkBoxFriday.Text = "Friday";
            this.checkBoxFriday.UseVisualStyleBackColor = true;
            this.checkBoxFriday.CheckedChanged += new System.EventHandler(this.checkBoxWeekday_CheckedChanged);
            // 
            // checkBoxSaturday
            // 
            this.checkBoxSaturday.AutoSize = true;
            this.checkBoxSaturday.Location = new System.Drawing.Point(122, 122);
            this.checkBoxSaturday.Name = "checkBoxSaturday";
            this.checkBoxSaturday.Size = new System.Drawing.Size(68, 17);
            this.checkBoxSaturday.TabIndex = 8;
            this.checkBoxSaturday.Text = "Saturday";
            this.checkBoxSaturday.UseVisualStyleBackColor = true;
            this.checkBoxSaturday.CheckedChanged += new System.EventHandler(this.checkBoxWeekday_CheckedChanged);
            // 
            // checkBoxSunday
            // 
            this.checkBoxSunday.AutoSize = true;
            this.checkBoxSunday.Location = new System.Drawing.Point(225, 122);
            this.checkBoxSunday.Name = "checkBoxSunday";
            this.checkBoxSunday.Size = new System.Drawing.Size(62, 17);
            this.checkBoxSunday.TabIndex = 9;
            this.checkBoxSunday.Text = "Sunday";
            this.checkBoxSunday.UseVisualStyleBackColor = true;
            this.checkBoxSunday.CheckedChanged += new System.EventHandler(this.checkBoxWeekday_CheckedChanged);
            // 
            // TriggerWeeklyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxSunday);
            this.Controls.Add(this.checkBoxSaturday);
            this.Controls.Add(this.checkBoxFriday);
            this.Controls.Add(this.checkBoxThursday);
            this.Controls.Add(this.checkBoxWednesday);
            this.Controls.Add(this.checkBoxThuesday);
            this.Controls.Add(this.checkBoxMonday);
            this.Controls.Add(this.labelWeekRepeatOn);
            this.Controls.Add(this.textBoxEverXWeeks);
            this.Controls.Add(this.labelEveryXWeek);
            this.Name = "TriggerWeeklyPage";
            this.Size = new System.Drawing.Size(612, 340);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelEveryXWeek;
        private System.Windows.Forms.TextBox textBoxEverXWeeks;
        private System.Windows.Forms.Label labelWeekRepeatOn;
        private System.Windows.Forms.CheckBox checkBoxMonday;
        private System.Windows.Forms.CheckBox checkBoxThuesday;
        private System.Windows.Forms.CheckBox checkBoxWednesday;
        private System.Windows.Forms.CheckBox checkBoxThursday;
        private System.Windows.Forms.CheckBox checkBoxFriday;
        private System.Windows.Forms.CheckBox checkBoxSaturday;
        private System.Windows.Forms.CheckBox checkBoxSunday;
    }
}
