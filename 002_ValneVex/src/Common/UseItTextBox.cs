using System.Windows.Forms;

namespace ValneVex.Common
{
    /// <summary>
    /// TextBox whose Enabled state follows the UseIt state of a linked UseItPictureBox.
    /// </summary>
    public class UseItTextBox : TextBox
    {
        private UseItPictureBox useItControl;

        #region Konstruktoren
        public UseItTextBox()
        {
        }
        #endregion

        #region Öffentliche Eigenschaften
        [System.ComponentModel.Category("ValneVex")]
        [System.ComponentModel.Description("Das UseItControl welches das TextBox kontrolieren soll.")]
        public UseItPictureBox UseItControl
        {
            get { return useItControl; }
            set { SetUseItControl(value); }
        }
        #endregion

        #region Eventhandler
        /// <summary>
        /// Setzt das neue UseItControl.
        /// </summary>
        /// <param name="value">Das neue UseItControl.</param>
        private void SetUseItControl(UseItPictureBox value)
        {
            useItControl = value;

            // Assigning null throws here; reassigning leaves the old subscription in place.
            Enabled = useItControl.UseIt;
            useItControl.OnStateChanged += UseItControl_OnStateChanged;
        }

        /// <summary>
        /// Setzt die Eigenschaft TextBox.Enabled auf den neuen Wert.
        /// </summary>
        /// <param name="sender">Der Sender.</param>
        /// <param name="useIt">true wenn das Control verwendet werden soll; false sonst.</param>
        private void UseItControl_OnStateChanged(object sender, bool useIt)
        {
            Enabled = useIt;
        }
        #endregion
    }
}
