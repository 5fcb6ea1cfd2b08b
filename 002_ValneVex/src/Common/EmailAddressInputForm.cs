/*
 * Dialog that edits an email address and a display name, prefilled from the constructor and
 * localized through LanguageAPI. Each change to the address text is checked with
 * EmailAddressAttribute to recolor the box and enable or disable OK. Pressing Enter in the address
 * box moves focus to the display name, and Enter there or clicking OK accepts. The two properties
 * are overwritten, and DialogResult set to OK, only when the address passes that check; otherwise
 * they keep the constructor values.
 */
namespace ValneVex.Common
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using System.ComponentModel.DataAnnotations;
  using ValneVex.LanguageSupport;

  public partial class EmailAddressInputForm : System.Windows.Forms.Form
  {
    public string Emailaddress { get; private set; }

    public string Displayname { get; private set; }

    public EmailAddressInputForm() : this(string.Empty, string.Empty) { }

    readonly LanguageAPI language = LanguageAPI.Instance;

    public EmailAddressInputForm(string emailaddress, string displayname)
    {
      this.InitializeComponent();
      this.Emailaddress = emailaddress;
      this.Displayname = displayname;
      // OK starts disabled; DisplayData runs afterwards, so a prefilled address fires TextChanged
      // and re-enables OK if valid, while an empty one leaves it off.
      this.buttonOk.Enabled = false;
      this.LoadLanguage();
      this.DisplayData();
    }

    public void DisplayData()
    {
      this.textBoxEmailaddress.Text = this.Emailaddress;
      this.textBoxDisplayname.Text = this.Displayname;
    }

    public void LoadLanguage()
    {
      // These texts replace the designer's literal captions, so this must follow
      // InitializeComponent.
      this.Text = language.GetText(CreateDefaultLanguage.SECTION_EMAIL_INPUT_FORM, "Caption");
      this.labelEmailaddress.Text = language.GetText(CreateDefaultLanguage.SECTION_EMAIL_INPUT_FORM, "EmailLabel");
      this.labelDisplayname.Text = language.GetText(CreateDefaultLanguage.SECTION_EMAIL_INPUT_FORM, "DisplaynameLabel");
      this.buttonOk.Text = language.GetText(CreateDefaultLanguage.SECTION_EMAIL_INPUT_FORM, "OkButton");
      this.buttonCancel.Text = language.GetText(CreateDefaultLanguage.SECTION_EMAIL_INPUT_FORM, "CancelButton");
    }

    private bool IsEmailAddressValid()
    {
      return new EmailAddressAttribute().IsValid(this.textBoxEmailaddress.Text);
    }

    /// <summary>
    /// An invalid address leaves the dialog open with the properties unchanged, since buttonOk has
    /// no DialogResult of its own.
    /// </summary>
    private void CloseOk()
    {
      if (this.IsEmailAddressValid())
      {
        this.Emailaddress = this.textBoxEmailaddress.Text;
        this.Displayname = this.textBoxDisplayname.Text;
        this.DialogResult = DialogResult.OK;
      }
    }

    private void ButtonOk_Click(object sender, EventArgs e)
    {
      this.CloseOk();
    }

    private void ButtonCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }

    private void TextBoxEmailaddress_TextChanged(object sender, EventArgs e)
    {
      // The address is validated twice, once for the color and once for the button state.
      this.textBoxEmailaddress.ForeColor = this.IsEmailAddressValid() ? SystemColors.WindowText : Color.Red;
      this.buttonOk.Enabled = this.IsEmailAddressValid();
    }

    private void TextBoxEmailaddress_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        this.textBoxDisplayname.Focus();
        e.Handled = true;
      }
    }

    private void TextBoxDisplayname_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        this.CloseOk();
        e.Handled = false;
      }
    }
  }
}
