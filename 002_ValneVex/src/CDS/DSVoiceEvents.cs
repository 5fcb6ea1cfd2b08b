/*
 * Declares three callback signatures: one takes a text, two take a username and a text.
 */
namespace ValneVex.CDS
{
    public delegate void OnVoiceServerStartedHandler(string text);
    public delegate void OnUserEnteredAirspaceHandler(string username, string text);
    public delegate void OnUserLeftAirspaceHandler(string username, string text);
}
