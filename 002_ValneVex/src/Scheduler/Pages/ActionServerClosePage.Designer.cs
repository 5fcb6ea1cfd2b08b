namespace ValneVex.Scheduler.Pages
{
    partial class ActionServerClosePage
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

        private void InitializeComponent()
        {
            this.comboBoxServer = new System.Windows.Forms.ComboBox();
            this.labelServer = new System.Windows.Forms.Label();
            this.radioButtonTryToClose = new System.Windows.Forms.RadioButton();
            this.radioButtonForceClose = new System.Windows.Forms.RadioButton();
            this.labelForceCloseWarning = new System.Windows.Forms.Label();
            this.textBoxForceCloseWarning = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // comboBoxServer
            // 
            this.comboBoxServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServer.FormattingEnabled = true;
            this.comboBoxServer.Location = new System.Drawing.Point(0, 28);
            this.comboBoxServer.Name = "comboBoxServer";
            this.comboBoxServer.Size = new System.Drawing.Size(453, 21);
            this.comboBoxServer.TabIndex = 3;
            this.comboBoxServer.SelectedIndexChanged += new System.EventHandler(this.comboBoxServer_SelectedIndexChanged);
            // 
            // labelServer
            // 
            this.labelServer.AutoSize = true;
            this.labelServer.Location = new System.Drawing.Point(-3, 12);
            this.labelServer.Name = "labelServer";
            this.labelServer.Size = new System.Drawing.Size(38, 13);
            this.labelServer.TabIndex = 2;
            this.labelServer.Text = "Server";
            // 
            // radioButtonTryToClose
            // 
            this.radioButtonTryToClose.AutoSize = true;
            this.radioButtonTryToClose.Location = new System.Drawing.Point(0, 74);
            this.radioButtonTryToClose.Name = "radioButtonTryToClose";
            this.radioButtonTryToClose.Size = new System.Drawing.Size(290, 17);
            this.radioButtonTryToClose.TabIndex = 4;
            this.radioButtonTryToClose.TabStop = true;
            this.radioButtonTryToClose.Text = "Try to stop server at given time but wait until all users left";
            this.radioButtonTryToClose.UseVisualStyleBackColor = true;
            // 
            // radioButtonForceClose
            // 
            this.radioButtonForceClose.AutoSize = true;
            this.radioButtonForceClose.Location = new System.Drawing.Point(0, 107);
            this.radioButtonForceClose.Name = "radioButtonForceClose";
            this.radioButtonForceClose.Size = new System.Drawing.Size(317, 17);
            this.radioButtonForceClose.TabIndex = 5;
            this.radioButtonForceClose.TabStop = true;
            this.radioButtonForceClose.Text = "Force the stop of the server even if there are users connected";
            this.radioButtonForceClose.UseVisualStyleBackColor = true;
            this.radioButtonForceClose.CheckedChanged += new System.EventHandler(this.radioButtonForceClose_CheckedChanged);
            // 
            // labelForceCloseWarning
            // 
            this.labelForceCloseWarning.AutoSize = true;
            this.labelForceCloseWarning.Location = new System.Drawing.Point(21, 136);
            this.labelForceCloseWarning.Name = "labelForceCloseWarning";
            this.labelForceCloseWarning.Size = new System.Drawing.Size(102, 13);
            this.labelForceCloseWarning.TabIndex = 6;
            this.labelForceCloseWarning.Text = "Force close warning";
            // 
            // textBoxForceCloseWarning
            // 
            this.textBoxForceCloseWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxForceCloseWarning.Location = new System.Drawing.Point(24, 152);
            this.textBoxForceCloseWarning.Name = "textBoxForceCloseWarning";
            this.textBoxForceCloseWarning.Size = new System.Drawing.Size(429, 20);
            this.textBoxForceCloseWarning.TabIndex = 7;
            // 
            // ActionServerClosePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxForceCloseWarning);
            this.Controls.Add(this.labelForceCloseWarning);
            this.Controls.Add(this.radioButtonForceClose);
            this.Controls.Add(this.radioButtonTryToClose);
            this.Controls.Add(this.comboBoxServer);
            this.Controls.Add(this.labelServer);
            this.Name = "ActionServerClosePage";
            this.Size = new System.Drawing.Size(453, 240);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxServer;
        private System.Windows.Forms.Label labelServer;
        private System.Windows.Forms.RadioButton radioButtonTryToClose;
        private System.Windows.Forms.RadioButton radioButtonForceClose;
        private System.Windows.Forms.Label labelForceCloseWarning;
        private System.Windows.Forms.TextBox textBoxForceCloseWarning;
    }
}
