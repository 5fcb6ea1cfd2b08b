namespace ValneVex.Common
{
  using System;
  using System.Windows.Forms;

  public partial class MySchedulerControl : UserControl
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public MySchedulerControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Wird beim Wechsel auf ein anderes Tab aufgerufen
    /// </summary>
    public virtual void UnloadPage()
    {
      // Every member throws rather than being abstract, so each derived page must override all of
      // them and must not call the base implementation.
      throw new InvalidOperationException("Diese Methode muss überschrieben werden.");
    }

    /// <summary>
    /// Lädt alle Settings aus der Datenbank neu
    /// </summary>
    public virtual void ReloadSettings()
    {
      throw new InvalidOperationException("Diese Methode muss überschrieben werden.");
    }
    
    /// <summary>
    /// Gibt die aktuellen Einstellungen als XML-String zurück.
    /// </summary>
    public virtual string GetSettingsAsXML()
    {
      throw new InvalidOperationException("Diese Methode muss überschrieben werden.");
    }

    /// <summary>
    /// Setzt die aktuellen Einstellungen auf Basis des übergebenen XML-Strings
    /// </summary>
    /// <param name="xml">XML-String</param>
    public virtual void SetXMLAsSettings(string xml)
    {
      throw new InvalidOperationException("Diese Methode muss überschrieben werden.");
    }
    
    /// <summary>
    /// Prüft, ob die in der GUI eingestellten Parameter für den Aufruf des EA's okay sind.
    /// </summary>
    public virtual bool IsOkay()
    {
      // There is no default result; a page that doesn't override this throws here instead of
      // returning false.
      throw new InvalidOperationException("Diese Methode muss überschrieben werden.");
    }
    
    /// <summary>
    /// OnCheckControls handler
    /// </summary>
    public virtual event OnCheckControlsHandler OnCheckControls;
  }
}
