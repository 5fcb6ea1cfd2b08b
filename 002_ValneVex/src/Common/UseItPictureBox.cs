/*
 * A clickable picture that toggles a use-it flag and shows one of three images: locked when
 * disabled, otherwise use-it or don't-use-it. It can depend on another UseItPictureBox through
 * UseItControl and on a CheckBox through ParentCheckBox, and it is enabled only while the first is
 * on and the second is checked. Every state change raises OnStateChanged, and dependent boxes use
 * it to recompute their Enabled, so turning one box off cascades down the chain. The tooltip text
 * is reloaded from the language system whenever the state changes.
 */
using System;
using System.Windows.Forms;
using ValneVex.LanguageSupport;

namespace ValneVex.Common
{
    public class UseItPictureBox : PictureBox
    {
        private UseItPictureBox useItControl;
        private CheckBox parentCheckBox;
        private bool useIt;
        private string toolTipText;
        private readonly ToolTip toolTip = new ToolTip();

        #region Konstruktoren
        public UseItPictureBox()
        {
            useIt = false;
            ShowToolTip = true;

            LoadHintText();

            Click += UseItPictureBox_Click;
            MouseHover += UseItPictureBox_MouseHover;
            SizeMode = PictureBoxSizeMode.AutoSize;
            EnabledChanged += UseItPictureBox_EnabledChanged;

            SetImage();
        }
        #endregion

        #region Enum, Delegaten, Events, Schnittstellen
        public delegate void OnStateChangedHandler(object sender, bool useIt);
        public event OnStateChangedHandler OnStateChanged;
        #endregion

        #region Öffentliche Eigenschaften
        [System.ComponentModel.Category("ValneVex")]
        [System.ComponentModel.Description("UseIt")]
        public bool UseIt
        {
            get { return useIt; }
            // ANDing with Enabled keeps a disabled box off: setting true while disabled stores
            // false.
            set { SetValue(value && Enabled); }
        }

        [System.ComponentModel.Category("ValneVex")]
        [System.ComponentModel.Description("ShowHint")]
        public bool ShowToolTip { get; set; }

        [System.ComponentModel.Category("ValneVex")]
        [System.ComponentModel.Description("Parent usecontrol")]
        public UseItPictureBox UseItControl
        {
            get { return useItControl; }
            set { SetUseItControl(value); }
        }

        [System.ComponentModel.Category("ValneVex")]
        [System.ComponentModel.Description("Parent checkbox")]
        public CheckBox ParentCheckBox
        {
            get { return parentCheckBox; }
            set { SetParentCheckBox(value); }
        }
        #endregion

        #region Eventhandler
        private void UseItPictureBox_EnabledChanged(object sender, EventArgs e)
        {
            SetImage();

            // When the box becomes disabled, this forces useIt to false and raises OnStateChanged,
            // so the boxes depending on it are disabled in turn; enabling it again does not
            // restore the earlier value.
            SetValue(useIt && Enabled);
        }

        private void SetUseItControl(UseItPictureBox value)
        {
            useItControl = value;

            // Setting null only clears the field and leaves Enabled as it is.
            if (value != null)
            {
                SetEnabled();

                useItControl.OnStateChanged += UseItControl_OnStateChanged;
            }
        }

        private void SetEnabled()
        {
            // A dependency that is not set counts as met: with neither UseItControl nor
            // ParentCheckBox this yields true, and with both, the control must be on and the
            // checkbox checked.
            Enabled = ((useItControl != null && useItControl.UseIt) || useItControl == null) && ((parentCheckBox != null && parentCheckBox.Checked) || parentCheckBox == null);
        }

        private void SetParentCheckBox(CheckBox value)
        {
            parentCheckBox = value;

            if (value != null)
            {
                SetEnabled();

                parentCheckBox.CheckedChanged += ParentCheckBox_CheckedChanged;
            }
        }

        private void ParentCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        private void UseItPictureBox_MouseHover(object sender, EventArgs e)
        {
            // The one ToolTip of the box gets the text on every hover.
            if (ShowToolTip && toolTipText != string.Empty)
            {
                toolTip.SetToolTip(this, toolTipText);
            }
        }

        private void UseItPictureBox_Click(object sender, EventArgs e)
        {
            // A click toggles the flag, but a disabled box stays off.
            SetValue(!useIt && Enabled);
        }

        private void UseItControl_OnStateChanged(object sender, bool useIt)
        {
            SetEnabled();
        }

        private void SetValue(bool value)
        {
            // The hint and image are refreshed before the event is raised, and the event fires
            // even when the value did not change.
            useIt = value;

            LoadHintText();
            SetImage();

            OnStateChanged?.Invoke(this, useIt);
        }
        #endregion

        #region Private Funktionen
        private void SetImage()
        {
            Image = Enabled ? (useIt ? Properties.Resources.UseIt : Properties.Resources.DontUseIt) : Properties.Resources.Locked;
        }

        private void LoadHintText()
        {
            // The hint key follows the same state as the image: DisabledHint when disabled,
            // otherwise UseItHint or DontUseItHint.
            toolTipText = LanguageAPI.Instance.GetText(CreateDefaultLanguage.SECTION_TASKEDITOR, Enabled ? (useIt ? "UseItHint" : "DontUseItHint") : "DisabledHint");
        }
        #endregion
    }
}
