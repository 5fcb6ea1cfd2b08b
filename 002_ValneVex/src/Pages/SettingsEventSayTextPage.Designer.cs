namespace ValneVex.Pages
{
    partial class SettingsEventSayTextPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.labelSayText = new System.Windows.Forms.Label();
            this.textBoxSayText = new System.Windows.Forms.TextBox();
            this.buttonVariables = new System.Windows.Forms.Button();
            this.listBoxVariables = new System.Windows.Forms.ListBox();
            this.labelMinute = new System.Windows.Forms.Label();
            this.textBoxRepeatEvery = new System.Windows.Forms.TextBox();
            this.labelRepeatEvery = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSayText
            // 
            this.labelSayText.AutoSize = true;
            this.labelSayText.Location = new System.Drawing.Point(3, 12);
            this.labelSayText.Name = "labelSayText";
            this.labelSayText.Size = new System.Drawing.Size(48, 13);
            this.labelSayText.TabIndex = 0;
            this.labelSayText.Text = "Say text:";
            // 
            // textBoxSayText
            // 
            this.textBoxSayText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSayText.Location = new System.Drawing.Point(3, 28);
            this.textBoxSayText.Multiline = true;
            this.textBoxSayText.Name = "textBoxSayText";
            this.textBoxSayText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxSayText.Size = new System.Drawing.Size(633, 108);
            this.textBoxSayText.TabIndex = 1;
            this.textBoxSayText.WordWrap = false;
            this.textBoxSayText.TextChanged += new System.EventHandler(this.textBoxSayText_TextChanged);
            this.textBoxSayText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSayText_KeyPress);
            // 
            // buttonVariables
            // 
            this.buttonVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonVariables.Location = new System.Drawing.Point(561, 0);
            this.buttonVariables.Name = "buttonVariables";
            this.buttonVariables.Size = new System.Drawing.Size(75, 23);
            this.buttonVariables.TabIndex = 2;
            this.buttonVariables.Text = "Variables";
            this.buttonVariables.UseVisualStyleBackColor = true;
            this.buttonVariables.Click += new System.EventHandler(this.buttonVariables_Click);
            // 
            // listBoxVariables
            // 
            this.listBoxVariables.FormattingEnabled = true;
            this.listBoxVariables.Location = new System.Drawing.Point(285, 32);
            this.listBoxVariables.Name = "listBoxVariables";
            this.listBoxVariables.Size = new System.Drawing.Size(171, 95);
            this.listBoxVariables.TabIndex = 3;
            this.listBoxVariables.Visible = false;
            this.listBoxVariables.Click += new System.EventHandler(this.listBoxVariables_Click);
            this.listBoxVariables.VisibleChanged += new System.EventHandler(this.listBoxVariables_VisibleChanged);
            this.listBoxVariables.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxVariables_KeyDown);
            this.listBoxVariables.Leave += new System.EventHandler(this.listBoxVariables_Leave);
            // 
            // labelMinute
            // 
            this.labelMinute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMinute.AutoSize = true;
            this.labelMinute.Location = new System.Drawing.Point(514, 5);
            this.labelMinute.Name = "labelMinute";
            this.labelMinute.Size = new System.Drawing.Size(23, 13);
            this.labelMinute.TabIndex = 15;
            this.labelMinute.Text = "min";
            // 
            // textBoxRepeatEvery
            // 
            this.textBoxRepeatEvery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRepeatEvery.Location = new System.Drawing.Point(475, 2);
            this.textBoxRepeatEvery.Name = "textBoxRepeatEvery";
            this.textBoxRepeatEvery.Size = new System.Drawing.Size(37, 20);
            this.textBoxRepeatEvery.TabIndex = 14;
            this.textBoxRepeatEvery.TextChanged += new System.EventHandler(this.textBoxRepeatEvery_TextChanged);
            // 
            // labelRepeatEvery
            // 
            this.labelRepeatEvery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRepeatEvery.Location = new System.Drawing.Point(276, 5);
            this.labelRepeatEvery.Name = "labelRepeatEvery";
            this.labelRepeatEvery.Size = new System.Drawing.Size(193, 13);
            this.labelRepeatEvery.TabIndex = 13;
            this.labelRepeatEvery.Text = "Repeat every";
            this.labelRepeatEvery.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SettingsEventSayTextPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelMinute);
            this.Controls.Add(this.textBoxRepeatEvery);
            this.Controls.Add(this.labelRepeatEvery);
            this.Controls.Add(this.listBoxVariables);
            this.Controls.Add(this.buttonVariables);
            this.Controls.Add(this.textBoxSayText);
            this.Controls.Add(this.labelSayText);
            this.Name = "SettingsEventSayTextPage";
            this.Size = new System.Drawing.Size(639, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelSayText;
        private System.Windows.Forms.TextBox textBoxSayText;
        private System.Windows.Forms.Button buttonVariables;
        private System.Windows.Forms.ListBox listBoxVariables;
        private System.Windows.Forms.Label labelMinute;
        private System.Windows.Forms.TextBox textBoxRepeatEvery;
        private System.Windows.Forms.Label labelRepeatEvery;
    }
}
