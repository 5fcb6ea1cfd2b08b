/*
 * Ties a translated label's Enabled state to a UseItPictureBox. When a control is assigned, the
 * label copies that control's current UseIt value and then follows every OnStateChanged event it
 * raises.
 */
using System.Windows.Forms.VisualStyles;


namespace ValneVex.Common
{
    public class TranslatedUseItLabel : TranslatedLabel
    {
        private UseItPictureBox useItControl;

        #region properties
        public UseItPictureBox UseItControl { get { return this.useItControl; } set { SetUseItControl(value); } }
        #endregion

        public TranslatedUseItLabel() : base()
        {
            this.DefaultText = Name;
        }

        /// <summary>
        /// The handler is attached right after UseIt is copied, so later state changes keep Enabled
        /// in step with the control.
        /// </summary>
        private void SetUseItControl(UseItPictureBox value)
        {
            useItControl = value;
            this.Enabled = useItControl.UseIt;
            useItControl.OnStateChanged += UseItControl_OnStateChanged;
        }

        private void UseItControl_OnStateChanged(object sender, bool useIt)
        {
            this.Enabled = useIt;
        }
    }
}
