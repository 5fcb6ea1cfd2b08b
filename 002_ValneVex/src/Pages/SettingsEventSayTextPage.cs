/*
 * Edits the text and optional repeat interval of a say action, held in an ActionSaySettings object
 * that is read from XML and written back as XML. The constructor localizes the labels, shows or
 * hides the repeat field, loads the XML into the controls and fills a pick list of variables for
 * the event type. Text-changed handlers copy every edit straight into the settings object, so
 * GetSettingsAsXML returns the current state at any time. When variables exist, typing '%' or
 * pressing the Variables button opens the list below the button, and choosing an entry inserts its
 * text at the caret, replacing a typed '%'.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ValneVex.CDS;
using ValneVex.Common;
using ValneVex.LanguageSupport;

namespace ValneVex.Pages
{
    public partial class SettingsEventSayTextPage : MySettingsControl
    {
        readonly LanguageAPI language = LanguageAPI.Instance;

        /// <summary>
        /// Holds the edited values; replaced whenever XML is loaded.
        /// </summary>
        private ActionSaySettings actionSaySettings;

        private List<UserVariableItem> variables;
        /// <summary>
        /// True after '%' was typed, so InsertSelectedVariable removes that character; cleared
        /// after an insert or whenever the list hides.
        /// </summary>
        private bool userInput;

        public SettingsEventSayTextPage(string xmlSettings, EventDeclaration.EventType eventType, bool withRepeat)
        {
            InitializeComponent();
            LoadLanguage();
            // Must exist before SetXMLAsSettings, which calls DeserializeObject on this instance.
            actionSaySettings = new ActionSaySettings();

            // Set before loading because DisplaySettings checks whether the repeat box is visible
            // to decide on the 5-minute default.
            labelRepeatEvery.Visible = withRepeat;
            labelMinute.Visible = withRepeat;
            textBoxRepeatEvery.Visible = withRepeat;

            SetXMLAsSettings(xmlSettings);

            SetupVariables(eventType);
        }

        public override void UnloadPage()
        {
            // do nothing
        }

        public override void ReloadSettings()
        {
            // do nothing
        }

        public override string GetSettingsAsXML()
        {
            return actionSaySettings.SerializeObject();
        }

        public override void SetXMLAsSettings(string xml)
        {
            // A null result, such as from XML that cannot be read, falls back to a fresh default
            // object.
            actionSaySettings = actionSaySettings.DeserializeObject(xml);
            if (actionSaySettings == null)
            {
                actionSaySettings = new ActionSaySettings();
            }

            DisplaySettings();
        }

        private void LoadLanguage()
        {
            labelSayText.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "LabelSayText");
            buttonVariables.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "ButtonVariables");
            labelRepeatEvery.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "LabelRepeatEvery");
            labelMinute.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "LabelMinute");
        }

        private void DisplaySettings()
        {
            // Stored "\n" line breaks become "\r\n" so the multiline box shows them; setting Text
            // fires textBoxSayText_TextChanged, which writes the converted text back into the
            // settings.
            textBoxSayText.Text = actionSaySettings.Text.Replace("\n", "\r\n");
            // With the repeat field shown, a stored interval of 0 is shown and kept as 5 minutes.
            if (textBoxRepeatEvery.Visible && actionSaySettings.RepeatEveryMinute == 0)
            {
                actionSaySettings.RepeatEveryMinute = 5;
            }
            // Setting Text fires textBoxRepeatEvery_TextChanged, which stores the value again, or
            // 0 when the box is hidden.
            textBoxRepeatEvery.Text = actionSaySettings.RepeatEveryMinute.ToString();
        }

        private void SetupVariables(EventDeclaration.EventType eventType)
        {
            variables = UserVariables.GetPossibleVariables(eventType);

            listBoxVariables.Items.Clear();
            // The first entry is preselected so Return inserts it at once; with no variables the
            // button is hidden.
            if (variables.Count > 0)
            {
                for (int i = 0; i < variables.Count; i++)
                {
                    listBoxVariables.Items.Add(variables[i].GetCaption());
                }
                listBoxVariables.SelectedIndex = 0;
            }
            else
            {
                buttonVariables.Visible = false;
            }
        }

        /// <summary>
        /// Focus moves to the list so its KeyDown and Leave handlers take over. With the designer
        /// sizes the callers pass 561 + 75 - 171 = 465 and 0 + 23 = 23, which right-aligns the list
        /// under the button.
        /// </summary>
        private void ShowVariables(int x, int y)
        {
            listBoxVariables.Top = y;
            listBoxVariables.Left = x;
            listBoxVariables.Visible = true;
            listBoxVariables.Focus();
        }

        private void InsertSelectedVariable()
        {
            if (listBoxVariables.SelectedIndex > -1)
            {
                string text = variables[listBoxVariables.SelectedIndex].VariableText;
                // After a typed '%' the insert point is one before the caret, so the '%' is
                // replaced: text "Hi %" with the caret at 4 gives insertAt 3 and "Hi " followed by
                // the variable text.
                int insertAt = textBoxSayText.SelectionStart - (userInput ? 1 : 0);

                // The right side reads the old SelectionStart before Text is assigned; assigning
                // Text moves the caret, so the caret is placed again after the inserted text.
                textBoxSayText.Text = textBoxSayText.Text.Substring(0, insertAt) + text + textBoxSayText.Text.Substring(textBoxSayText.SelectionStart);
                textBoxSayText.SelectionStart = insertAt + text.Length;
                textBoxSayText.SelectionLength = 0;
                listBoxVariables.Visible = false;
            }
            // Reset even when nothing was selected, so the next opening starts without a pending
            // '%'.
            userInput = false;
        }

        private void textBoxSayText_TextChanged(object sender, EventArgs e)
        {
            actionSaySettings.Text = textBoxSayText.Text;
        }

        private void buttonVariables_Click(object sender, EventArgs e)
        {
            if (listBoxVariables.Visible)
            {
                listBoxVariables.Visible = false;
            }
            else
            {
                ShowVariables(buttonVariables.Left + buttonVariables.Width - listBoxVariables.Width, buttonVariables.Top + buttonVariables.Height);
            }
        }

        private void listBoxVariables_Click(object sender, EventArgs e)
        {
            InsertSelectedVariable();
        }

        private void listBoxVariables_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking Return as handled keeps it from being processed further after the
                // insert.
                e.Handled = true;
                InsertSelectedVariable();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                listBoxVariables.Visible = false;
            }
        }

        private void textBoxSayText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '%')
            {
                userInput = true;
                // The list opens only when there are variables to choose from.
                if (variables.Count > 0)
                {
                    ShowVariables(buttonVariables.Left + buttonVariables.Width - listBoxVariables.Width, buttonVariables.Top + buttonVariables.Height);
                }
            }
        }

        private void listBoxVariables_Leave(object sender, EventArgs e)
        {
            listBoxVariables.Visible = false;
        }

        private void listBoxVariables_VisibleChanged(object sender, EventArgs e)
        {
            // Every way of hiding the list (Escape, leaving it, the button, an insert) clears
            // userInput, so a later opening through the button does not drop a character.
            if (!listBoxVariables.Visible)
            {
                userInput = false;
            }
        }

        private void textBoxRepeatEvery_TextChanged(object sender, EventArgs e)
        {
            // A hidden repeat box stores 0; a shown one stores the parsed number, with 5 passed to
            // ConvertTools.StrToInt as its second argument.
            actionSaySettings.RepeatEveryMinute = textBoxRepeatEvery.Visible ? ConvertTools.StrToInt(textBoxRepeatEvery.Text, 5) : 0;
        }
    }
}
