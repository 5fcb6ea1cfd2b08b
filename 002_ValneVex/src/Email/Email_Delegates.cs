namespace ValneVex.Email
{
    /// <summary>
    /// The part argument says which step of sending failed and errormessage gives the detail.
    /// </summary>
    public delegate void OnEmailErrorHandler(string part, string errormessage);
}
