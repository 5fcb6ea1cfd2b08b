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

namespace ValneVex.Common
{
    public enum MyMessageBoxIcon
    {
        Error, Warning
    }

    /// <summary>
    /// Message box of the program, shown over the active window.
    /// </summary>
    public static class MyMessageBox
    {
        public static DialogResult Show(string text, string caption, MyMessageBoxButtons buttons, MyMessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, (MessageBoxButtons)buttons, icon == MyMessageBoxIcon.Error ? MessageBoxIcon.Error : MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The method names the place that asks, for the debug log.
        /// </summary>
        public static DialogResult Show(string text, string caption, MyMessageBoxButtons buttons, MyMessageBoxIcon icon, string method)
        {
            Logging.Log.Instance.Write(text, method);
            return Show(text, caption, buttons, icon);
        }
    }
}
