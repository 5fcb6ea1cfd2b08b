namespace ValneVex.Common
{
  partial class EmailAddressInputForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    private void InitializeComponent()
    {
      this.buttonOk = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.labelEmailaddress = new System.Windows.Forms.Label();
      this.textBoxEmailaddress = new System.Windows.Forms.TextBox();
      this.textBoxDisplayname = new System.Windows.Forms.TextBox();
      this.labelDisplayname = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // buttonOk
      // 
      this.buttonOk.Location = new System.Drawing.Point(143, 140);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(83, 23);
      this.buttonOk.TabIndex = 2;
      this.buttonOk.Text = "Ok";
      this.buttonOk.UseVisualStyleBackColor = true;
      this.buttonOk.Click += new System.EventHandler(this.ButtonOk_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(248, 140);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(83, 23);
      this.buttonCancel.TabIndex = 3;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
      // 
      // labelEmailaddress
      // 
      this.labelEmailaddress.AutoSize = true;
      this.labelEmailaddress.Location = new System.Drawing.Point(12, 19);
      this.labelEmailaddress.Name = "labelEmailaddress";
      this.labelEmailaddress.Size = new System.Drawing.Size(72, 13);
      this.labelEmailaddress.TabIndex = 2;
      this.labelEmailaddress.Text = "Emailaddress:";
      // 
      // textBoxEmailaddress
      // 
      this.textBoxEmailaddress.Location = new System.Drawing.Point(15, 35);
      this.textBoxEmailaddress.Name = "textBoxEmailaddress";
      this.textBoxEmailaddress.Size = new System.Drawing.Size(316, 20);
      this.textBoxEmailaddress.TabIndex = 0;
      this.textBoxEmailaddress.TextChanged += new System.EventHandler(this.TextBoxEmailaddress_TextChanged);
      this.textBoxEmailaddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxEmailaddress_KeyDown);
      // 
      // textBoxDisplayname
      // 
      this.textBoxDisplayname.Location = new System.Drawing.Point(15, 83);
      this.textBoxDisplayname.Name = "textBoxDisplayname";
      this.textBoxDisplayname.Size = new System.Drawing.Size(316, 20);
      this.textBoxDisplayname.TabIndex = 1;
      this.textBoxDisplayname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxDisplayname_KeyDown);
      // 
      // labelDisplayname
      // 
      this.labelDisplayname.AutoSize = true;
      this.labelDisplayname.Location = new System.Drawing.Point(12, 67);
      this.labelDisplayname.Name = "labelDisplayname";
      this.labelDisplayname.Size = new System.Drawing.Size(70, 13);
      this.labelDisplayname.TabIndex = 4;
      this.labelDisplayname.Text = "Displayname:";
      // 
      // EmailAddressInputForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(346, 175);
      this.Controls.Add(this.textBoxDisplayname);
      this.Controls.Add(this.labelDisplayname);
      this.Controls.Add(this.textBoxEmailaddress);
      this.Controls.Add(this.labelEmailaddress);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EmailAddressInputForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Email";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Label labelEmailaddress;
    private System.Windows.Forms.TextBox textBoxEmailaddress;
    private System.Windows.Forms.TextBox textBoxDisplayname;
    private System.Windows.Forms.Label labelDisplayname;
  }
}
