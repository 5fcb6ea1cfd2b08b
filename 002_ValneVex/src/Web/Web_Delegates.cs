/*
 * Web event delegates, where errors and responses carry a group id and the URL.
 */
namespace ValneVex.Web
{
    public delegate void OnPublicIPChangedHandler(string ip);
    public delegate void OnWebErrorHandler(int groupId, string status, string url);
    public delegate void OnWebResponseHandler(int groupId, string response, string url, string filename);
}
