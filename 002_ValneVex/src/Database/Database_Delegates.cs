/*
 * Declares the database error delegate, which passes only a message.
 */
namespace ValneVex.Database
{
    public delegate void OnDBErrorHandler(string message);
}
