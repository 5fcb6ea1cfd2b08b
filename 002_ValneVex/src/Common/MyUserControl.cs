namespace ValneVex.Common
{
  using System.Windows.Forms;

  /// <summary>
  /// Base of the pages that the main form hosts.
  /// </summary>
  public class MyUserControl : UserControl
  {
    /// <summary>
    /// Called before the page is removed and when the program ends
    /// </summary>
    public virtual void UnloadPage()
    {
    }

    /// <summary>
    /// Reloads the settings and texts of the page
    /// </summary>
    public virtual void ReloadSettings()
    {
    }

    /// <summary>
    /// Called when the page is shown
    /// </summary>
    public virtual void StartLoading()
    {
    }

    /// <summary>
    /// Called when another page is shown
    /// </summary>
    public virtual void StopLoading()
    {
    }

    /// <summary>
    /// Raised by the page to ask its host to remove it
    /// </summary>
    public virtual event OnUserControlClosedHandler OnUserControlClosed;
  }
}
