using System.Windows.Forms;

namespace ValneVex.Common
{
    /// <summary>
    /// These mirror the Windows Forms button sets in the same order, so a value can be mapped
    /// across by position.
    /// </summary>
    public enum MyMessageBoxButtons
    {
        OK, OKCancel, AbortRetryIgnore, YesNoCancel, YesNo, RetryCancel
    }

    public enum MyMessageBoxDefaultButton
    {
        Button1, Button2, Button3
    }
}
