namespace ValneVex.FTP
{
    /// <summary>
    /// The part argument says which step of the upload failed and errormessage gives the detail.
    /// </summary>
    public delegate void OnFTPErrorHandler(string part, string errormessage);
}
