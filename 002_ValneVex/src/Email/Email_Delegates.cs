namespace ValneVex.Email
{
    /// <summary>
    /// The part argument names the failing part of the program (e-mail) and errormessage gives the
    /// detail.
    /// </summary>
    public delegate void OnEmailErrorHandler(string part, string errormessage);
}
