namespace ValneVex.Common
{
  using System.Windows.Forms;

  /// <summary>
  /// Base of the settings pages of an event action, hosted by the task editor.
  /// </summary>
  public class MySettingsControl : UserControl
  {
    public virtual void UnloadPage()
    {
    }

    public virtual void ReloadSettings()
    {
    }

    /// <summary>
    /// The settings of the page as XML
    /// </summary>
    public virtual string GetSettingsAsXML()
    {
      return string.Empty;
    }

    /// <summary>
    /// Shows the settings of the XML on the page
    /// </summary>
    public virtual void SetXMLAsSettings(string xml)
    {
    }
  }
}
