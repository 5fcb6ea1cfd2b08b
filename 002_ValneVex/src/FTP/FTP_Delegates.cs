namespace ValneVex.FTP
{
    /// <summary>
    /// The part argument names the failing part of the program (FTP) and errormessage gives the
    /// detail.
    /// </summary>
    public delegate void OnFTPErrorHandler(string part, string errormessage);
}
