using System.Windows.Forms;

namespace ValneVex.Common
{
    /// <summary>
    /// ComboBox whose Enabled state follows the UseIt state of a linked UseItPictureBox.
    /// </summary>
    public class UseItComboBox : ComboBox
    {
        private UseItPictureBox useItControl;

        #region Konstruktoren
        public UseItComboBox()
        {
        }
        #endregion

        #region Öffentliche Eigenschaften
        [System.ComponentModel.Category("ValneVex")]
        [System.ComponentModel.Description("Das UseItControl welches das ComboBox kontrolieren soll.")]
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

            // Assigning null throws here, and reassigning does not unsubscribe from the previous
            // control, so both would keep driving Enabled.
            Enabled = useItControl.UseIt;
            useItControl.OnStateChanged += UseItControl_OnStateChanged;
        }

        /// <summary>
        /// Setzt die Eigenschaft ComboBox.Enabled auf den neuen Wert.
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
