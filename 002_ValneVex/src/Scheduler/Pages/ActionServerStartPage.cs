/*
 * Edits a scheduler action that starts a server with a flight plan, and keeps the choices in a
 * SchedulerActionStartServer that is read from and written to XML. The server list starts with two
 * fixed entries, create new and use existing, followed by the configured servers. The FTP and
 * version lists are filled in the same order as their backing lists, so a list position maps
 * straight back to a setting. SetXMLAsSettings loads the action and DisplaySettings maps it onto
 * the controls, while GetSettingsAsXML first copies the controls back through SaveSettings. Each
 * control change runs CheckControls, which sets enabled and visible states and reports IsOkay
 * through OnCheckControls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValneVex.Common;
using ValneVex.LanguageSupport;
using ValneVex.CDS;
using static ValneVex.CDS.CondorVersion;
using Programsettings;

namespace ValneVex.Scheduler.Pages
{
    public class ActionServerStartPage : MySchedulerControl
    {
        /// <summary>
        /// Holds the action being edited; the controls are copied into it only by SaveSettings, so
        /// it trails the form until GetSettingsAsXML is called.
        /// </summary>
        private readonly SchedulerActionStartServer schedulerActionStartServer;
        private readonly LanguageAPI language;
        private readonly Settings settings;
        /// <summary>
        /// Versions whose dedicated server program was found, in the same order as the items of
        /// comboBoxCondorversion, so an item index is also an index into this list.
        /// </summary>
        private readonly List<CondorMainVersion> versionen;

        private IContainer components;
        private Label labelServer;
        private ComboBox comboBoxServer;
        private TextBox textBoxLocalFlightplan;
        private Button buttonChooseFlightplan;
        private CheckBox checkBoxStopAfterOneFlight;
        private Label labelServername;
        private TextBox textBoxServername;
        private Label labelCondorVersion;
        private ComboBox comboBoxCondorversion;
        private CheckBox checkBoxUseOriginalServername;
        private RadioButton radioButtonLoacalFlightplan;
        private RadioButton radioButtonFTPFlightplan;
        private ComboBox comboBoxFTPServer;
        private Label labelFTPFilename;
        private TextBox textBoxFTPFlightplan;
        private CheckBox checkBoxUseOriginalPassword;
        private TextBox textBoxPassword;
        private Label labelPassword;

        /// <summary>
        /// Raised by CheckControls with the current IsOkay result.
        /// </summary>
        public override event OnCheckControlsHandler OnCheckControls;

        public ActionServerStartPage()
        {
            InitializeComponent();

            settings = Programsettings.Settings.Instance;
            language = LanguageAPI.Instance;
            schedulerActionStartServer = new SchedulerActionStartServer();
            versionen = new List<CondorMainVersion>();

            // LoadLanguage has to run before any display, because it fills the server and version
            // lists that DisplaySettings and GetVersionIndex index into; the final CheckControls
            // sets the starting states with nothing selected.
            LoadLanguage();
            LoadFTPServer();
            CheckControls();
        }

        public override void UnloadPage()
        {
        }

        public override void ReloadSettings()
        {
            // Rebuilding the texts clears and refills the server and version lists, and clearing a
            // ComboBox's items resets its selection to -1, so this call does not keep the current
            // choice.
            LoadLanguage();
        }

        public override string GetSettingsAsXML()
        {
            // SaveSettings runs first so the XML reflects what the controls show now.
            SaveSettings();
            return schedulerActionStartServer.GetXMLData();
        }

        public override void SetXMLAsSettings(string xml)
        {
            schedulerActionStartServer.SetXMLData(xml);
            DisplaySettings();
        }

        /// <summary>
        /// A valid action needs a server entry and a flight plan source. A local plan must be an
        /// existing file. An FTP plan needs a chosen FTP server and a non-empty file name. A new or
        /// an existing server needs a version. The check runs again on every relevant change
        /// through CheckControls.
        /// </summary>
        public override bool IsOkay()
        {
            return ((radioButtonLoacalFlightplan.Checked
                       && System.IO.File.Exists(textBoxLocalFlightplan.Text))
                   || (radioButtonFTPFlightplan.Checked
                       && comboBoxFTPServer.SelectedIndex > -1
                       && textBoxFTPFlightplan.Text != string.Empty))
                   && comboBoxServer.SelectedIndex > -1
                   && (comboBoxServer.SelectedIndex > 1 || comboBoxCondorversion.SelectedIndex > -1);
        }

        /// <summary>
        /// Adds the FTP servers by name in list order, so a combo index equals the index in
        /// settings.User.FTPServers; SaveSettings and GetFTPServerIndex rely on this.
        /// </summary>
        private void LoadFTPServer()
        {
            comboBoxFTPServer.Items.Clear();
            for (int a = 0; a < settings.User.FTPServers.Count; a++)
            {
                comboBoxFTPServer.Items.Add(settings.User.FTPServers[a].Name);
            }
        }

        private void LoadLanguage()
        {
            labelServer.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogServerCaption");

            radioButtonLoacalFlightplan.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogLocalFlightplanCaption");
            radioButtonFTPFlightplan.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogFTPFlightplanCaption");
            labelFTPFilename.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogFTPFlightplanFilenameCaption");
            checkBoxStopAfterOneFlight.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogStopAfterOneFlight");

            // Items 0 and 1 are the fixed choices, and each configured server follows at its list
            // index plus 2, the offset used by DisplaySettings and SaveSettings.
            comboBoxServer.Items.Clear();
            comboBoxServer.Items.Add(language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogCreateNewServer"));
            comboBoxServer.Items.Add(language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogUseExistingServer"));
            for (int a = 0; a < settings.User.Servers.Count; a++)
            {
                // A server without a display name is listed by its file name, so each server keeps
                // its place.
                comboBoxServer.Items.Add(settings.User.Servers[a].Displayname ?? settings.User.Servers[a].Filename);
            }

            comboBoxCondorversion.Items.Clear();
            versionen.Clear();
            CondorDirectories cd = CondorDirectories.Instance;
            // A version is offered only when its dedicated server program exists: with both
            // present v1 is index 0 and v2 is index 1, with only v2 present v2 becomes index 0.
            if (System.IO.File.Exists(cd.GetCondorDedicatedServer(CondorMainVersion.v1)))
            {
                comboBoxCondorversion.Items.Add(language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CondorVersionV1"));
                versionen.Add(CondorMainVersion.v1);
            }
            if (System.IO.File.Exists(cd.GetCondorDedicatedServer(CondorMainVersion.v2)))
            {
                comboBoxCondorversion.Items.Add(language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CondorVersionV2"));
                versionen.Add(CondorMainVersion.v2);
            }

            checkBoxUseOriginalServername.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogUseOriginalServernameCaption");
            labelServername.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogServernameCaption");
            checkBoxUseOriginalPassword.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogUseOriginalPasswordCaption");
            labelPassword.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogPasswordCaption");
            labelCondorVersion.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogCondorVersionCaption");
        }

        /// <summary>
        /// Returns the position of the first configured server whose file name matches serverPath
        /// ignoring case, or -1 when none does.
        /// </summary>
        private int FindServerIndex(string serverPath)
        {
            int result = -1;
            for (int a = 0; a < settings.User.Servers.Count; a++)
            {
                if (settings.User.Servers[a].Filename.ToLower() == serverPath.ToLower())
                {
                    result = a;
                    break;
                }
            }
            return result;
        }

        private void DisplaySettings()
        {
            // -1 leaves nothing selected, which is the result when a stored server path matches no
            // configured server.
            int serverIndex = -1;
            switch(schedulerActionStartServer.ServerAction)
            {
                case SchedulerActionStartServer.ServerActionType.CreateNewServer:
                    serverIndex = 0;
                    break;
                case SchedulerActionStartServer.ServerActionType.TakeExistingServer:
                    serverIndex = 1;
                    break;
                case SchedulerActionStartServer.ServerActionType.TakeThisServer:
                    serverIndex = FindServerIndex(schedulerActionStartServer.ServerPath);
                    if (serverIndex > -1)
                    {
                        // Shifts past the two fixed entries: a server found at list position 3 is
                        // shown as item 5.
                        serverIndex = serverIndex + 2;
                    }
                    break;
            }
            comboBoxServer.SelectedIndex = serverIndex;

            radioButtonLoacalFlightplan.Checked = schedulerActionStartServer.UseLocalFile;
            // Both radio buttons are set from the same flag, so exactly one source is chosen after
            // loading.
            radioButtonFTPFlightplan.Checked = !schedulerActionStartServer.UseLocalFile;

            textBoxLocalFlightplan.Text = schedulerActionStartServer.LocalFlightplan;
            textBoxFTPFlightplan.Text = schedulerActionStartServer.FTPFilename;
            // An id not found among the FTP servers, such as the -1 stored for a local plan, gives
            // index -1 and no selection.
            comboBoxFTPServer.SelectedIndex = GetFTPServerIndex(schedulerActionStartServer.FTPServerId);
            checkBoxStopAfterOneFlight.Checked = schedulerActionStartServer.StopAfterOneFlight;
            checkBoxUseOriginalServername.Checked = schedulerActionStartServer.UseOriginalServername;
            textBoxServername.Text = schedulerActionStartServer.Servername;
            checkBoxUseOriginalPassword.Checked = schedulerActionStartServer.UseOriginalPassword;
            textBoxPassword.Text = schedulerActionStartServer.Password;
            // A version whose program was not found on this machine maps to -1 and shows no
            // selection.
            comboBoxCondorversion.SelectedIndex = GetVersionIndex(schedulerActionStartServer.Version);

            // Setting the controls above already fires their change handlers; this last call makes
            // the states and OnCheckControls reflect the complete loaded set.
            CheckControls();
        }

        /// <summary>
        /// Searches by id rather than by position; the returned position is also the combo index,
        /// because LoadFTPServer adds the servers in the same order.
        /// </summary>
        private int GetFTPServerIndex(int ftpServerId)
        {
            int result = -1;

            for (int a = 0; a < settings.User.FTPServers.Count; a++)
            {
                if (settings.User.FTPServers[a].Id == ftpServerId)
                {
                    result = a;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Positions in versionen match the comboBoxCondorversion items, so the returned index can
        /// be assigned to SelectedIndex directly.
        /// </summary>
        private int GetVersionIndex(CondorMainVersion version)
        {
            int result = -1;

            for (int a = 0; a < versionen.Count; a++)
            {
                if (versionen[a] == version)
                {
                    result = a;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Server items 0 and 1 store a fixed action with no path and the chosen version, and any
        /// later item stores that server's file name; the fields of the flight plan source not in
        /// use are blanked.
        /// </summary>
        private void SaveSettings()
        {
            if (comboBoxServer.SelectedIndex == 0)
            {
                schedulerActionStartServer.ServerAction = SchedulerActionStartServer.ServerActionType.CreateNewServer;
                schedulerActionStartServer.ServerPath = string.Empty;
                schedulerActionStartServer.UseOriginalServername = checkBoxUseOriginalServername.Checked;
                schedulerActionStartServer.Servername = textBoxServername.Text;
                schedulerActionStartServer.UseOriginalPassword = checkBoxUseOriginalPassword.Checked;
                schedulerActionStartServer.Password = textBoxPassword.Text;
                schedulerActionStartServer.Version = versionen[comboBoxCondorversion.SelectedIndex];
            }
            else if (comboBoxServer.SelectedIndex == 1)
            {
                schedulerActionStartServer.ServerAction = SchedulerActionStartServer.ServerActionType.TakeExistingServer;
                schedulerActionStartServer.ServerPath = string.Empty;
                schedulerActionStartServer.UseOriginalServername = checkBoxUseOriginalServername.Checked;
                schedulerActionStartServer.Servername = textBoxServername.Text;
                schedulerActionStartServer.UseOriginalPassword = checkBoxUseOriginalPassword.Checked;
                schedulerActionStartServer.Password = textBoxPassword.Text;
                schedulerActionStartServer.Version = versionen[comboBoxCondorversion.SelectedIndex];
            }

            if (comboBoxServer.SelectedIndex > 1)
            {
                schedulerActionStartServer.ServerAction = SchedulerActionStartServer.ServerActionType.TakeThisServer;
                // Subtracting 2 undoes the offset of the fixed entries, so item 5 reads
                // settings.User.Servers[3].
                schedulerActionStartServer.ServerPath = settings.User.Servers[comboBoxServer.SelectedIndex - 2].Filename;
                schedulerActionStartServer.UseOriginalServername = checkBoxUseOriginalServername.Checked;
                schedulerActionStartServer.Servername = textBoxServername.Text;
                schedulerActionStartServer.UseOriginalPassword = checkBoxUseOriginalPassword.Checked;
                schedulerActionStartServer.Password = textBoxPassword.Text;
                // For a chosen configured server the version list is hidden, and in this branch
                // the version is stored as v2.
                schedulerActionStartServer.Version = CondorMainVersion.v2;
            }

            if (radioButtonLoacalFlightplan.Checked)
            {
                schedulerActionStartServer.LocalFlightplan = textBoxLocalFlightplan.Text;
                schedulerActionStartServer.FTPFilename = string.Empty;
                // -1 marks that no FTP server is used.
                schedulerActionStartServer.FTPServerId = -1;
            }
            else
            {
                schedulerActionStartServer.LocalFlightplan = string.Empty;
                schedulerActionStartServer.FTPFilename = textBoxFTPFlightplan.Text;
                // The combo index is turned into the server's id, so the setting still names the
                // same server if the list order changes later.
                schedulerActionStartServer.FTPServerId = comboBoxFTPServer.SelectedIndex > -1 ? settings.User.FTPServers[comboBoxFTPServer.SelectedIndex].Id : -1;
            }

            schedulerActionStartServer.UseLocalFile = radioButtonLoacalFlightplan.Checked;
            schedulerActionStartServer.StopAfterOneFlight = checkBoxStopAfterOneFlight.Checked;
        }

        /// <summary>
        /// Every control except the server list stays disabled until a server entry is chosen; the
        /// local and FTP groups follow their radio buttons, and the name and password boxes are
        /// disabled while their use-original box is ticked.
        /// </summary>
        private void CheckControls()
        {
            buttonChooseFlightplan.Enabled = comboBoxServer.SelectedIndex > -1 && radioButtonLoacalFlightplan.Checked;
            textBoxLocalFlightplan.Enabled = buttonChooseFlightplan.Enabled;

            comboBoxFTPServer.Enabled = comboBoxServer.SelectedIndex > -1 && radioButtonFTPFlightplan.Checked;
            labelFTPFilename.Enabled = comboBoxFTPServer.Enabled;
            textBoxFTPFlightplan.Enabled = comboBoxFTPServer.Enabled;

            checkBoxStopAfterOneFlight.Enabled = comboBoxServer.SelectedIndex > -1;

            checkBoxUseOriginalServername.Enabled = comboBoxServer.SelectedIndex > -1;
            labelServername.Enabled = comboBoxServer.SelectedIndex > -1 && !checkBoxUseOriginalServername.Checked;
            textBoxServername.Enabled = comboBoxServer.SelectedIndex > -1 && !checkBoxUseOriginalServername.Checked;

            labelPassword.Enabled = comboBoxServer.SelectedIndex > -1 && !checkBoxUseOriginalPassword.Checked;
            textBoxPassword.Enabled = comboBoxServer.SelectedIndex > -1 && !checkBoxUseOriginalPassword.Checked;

            // The version choice is shown only for the two fixed entries, matching IsOkay, which
            // needs a version only for items 0 and 1.
            labelCondorVersion.Visible = (comboBoxServer.SelectedIndex == 0) || (comboBoxServer.SelectedIndex == 1);
            comboBoxCondorversion.Visible = labelCondorVersion.Visible;

            OnCheckControls?.Invoke(IsOkay());
        }

        /// <summary>
        /// The filter pairs two translated captions with the patterns *.fpl and *.*; a cancelled
        /// dialog leaves the path unchanged, and the dialog is disposed after use.
        /// </summary>
        private void ChooseFlightplan()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = string.Format("{0}|*.fpl|{1}|*.*", language.GetText(CreateDefaultLanguage.SECTION_FILE_FILTERS, "FlightplanFiles"),
                                                                 language.GetText(CreateDefaultLanguage.SECTION_FILE_FILTERS, "AllFiles"));
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxLocalFlightplan.Text = dlg.FileName;
            }
            dlg.Dispose();
        }

        #region Events
        /// <summary>
        /// Each handler in this region re-runs CheckControls, so the enabled states and the IsOkay
        /// result follow every edit.
        /// </summary>
        private void ComboBoxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        /// <summary>
        /// Picking a file also fires TextChanged on the path box; the explicit call re-checks after
        /// a cancelled dialog as well.
        /// </summary>
        private void ButtonChooseFlightplan_Click(object sender, EventArgs e)
        {
            ChooseFlightplan();
            CheckControls();
        }


        private void TextBoxFlightplan_TextChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        private void CheckBoxUseOriginalServername_CheckedChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        private void ComboBoxFTPServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        private void TextBoxFTPFlightplan_TextChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        private void RadioButtonLoacalFlightplan_CheckedChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        private void RadioButtonFTPFlightplan_CheckedChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        private void CheckBoxUseOriginalPassword_CheckedChanged(object sender, EventArgs e)
        {
            CheckControls();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls; the version list's SelectedIndexChanged is wired to
        /// ComboBoxServer_SelectedIndexChanged, so a version change also re-runs CheckControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelServer = new Label();
            this.comboBoxServer = new ComboBox();
            this.textBoxLocalFlightplan = new TextBox();
            this.buttonChooseFlightplan = new Button();
            this.checkBoxStopAfterOneFlight = new CheckBox();
            this.labelServername = new Label();
            this.textBoxServername = new TextBox();
            this.labelCondorVersion = new Label();
            this.comboBoxCondorversion = new ComboBox();
            this.checkBoxUseOriginalServername = new CheckBox();
            this.radioButtonLoacalFlightplan = new RadioButton();
            this.radioButtonFTPFlightplan = new RadioButton();
            this.comboBoxFTPServer = new ComboBox();
            this.labelFTPFilename = new Label();
            this.textBoxFTPFlightplan = new TextBox();
            this.checkBoxUseOriginalPassword = new CheckBox();
            this.textBoxPassword = new TextBox();
            this.labelPassword = new Label();
            this.SuspendLayout();
            // 
            // labelServer
            // 
            this.labelServer.AutoSize = true;
            this.labelServer.Location = new Point(-3, 12);
            this.labelServer.Name = "labelServer";
            this.labelServer.Size = new Size(38, 13);
            this.labelServer.TabIndex = 0;
            this.labelServer.Text = "Server";
            // 
            // comboBoxServer
            // 
            this.comboBoxServer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxServer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxServer.FormattingEnabled = true;
            this.comboBoxServer.Location = new Point(0, 28);
            this.comboBoxServer.Name = "comboBoxServer";
            this.comboBoxServer.Size = new Size(440, 21);
            this.comboBoxServer.TabIndex = 1;
            this.comboBoxServer.SelectedIndexChanged += new EventHandler(this.ComboBoxServer_SelectedIndexChanged);
            // 
            // textBoxLocalFlightplan
            // 
            this.textBoxLocalFlightplan.Location = new Point(0, 82);
            this.textBoxLocalFlightplan.Name = "textBoxLocalFlightplan";
            this.textBoxLocalFlightplan.Size = new Size(402, 20);
            this.textBoxLocalFlightplan.TabIndex = 4;
            this.textBoxLocalFlightplan.TextChanged += new EventHandler(this.TextBoxFlightplan_TextChanged);
            // 
            // buttonChooseFlightplan
            // 
            this.buttonChooseFlightplan.Location = new Point(408, 79);
            this.buttonChooseFlightplan.Name = "buttonChooseFlightplan";
            this.buttonChooseFlightplan.Size = new Size(28, 23);
            this.buttonChooseFlightplan.TabIndex = 5;
            this.buttonChooseFlightplan.Text = "...";
            this.buttonChooseFlightplan.UseVisualStyleBackColor = true;
            this.buttonChooseFlightplan.Click += new EventHandler(this.ButtonChooseFlightplan_Click);
            // 
            // checkBoxStopAfterOneFlight
            // 
            this.checkBoxStopAfterOneFlight.AutoSize = true;
            this.checkBoxStopAfterOneFlight.Location = new Point(0, 176);
            this.checkBoxStopAfterOneFlight.Name = "checkBoxStopAfterOneFlight";
            this.checkBoxStopAfterOneFlight.Size = new Size(118, 17);
            this.checkBoxStopAfterOneFlight.TabIndex = 6;
            this.checkBoxStopAfterOneFlight.Text = "Stop after one flight";
            this.checkBoxStopAfterOneFlight.UseVisualStyleBackColor = true;
            // 
            // labelServername
            // 
            this.labelServername.AutoSize = true;
            this.labelServername.Location = new Point(-3, 241);
            this.labelServername.Name = "labelServername";
            this.labelServername.Size = new Size(64, 13);
            this.labelServername.TabIndex = 7;
            this.labelServername.Text = "Servername";
            // 
            // textBoxServername
            // 
            this.textBoxServername.Location = new Point(0, 257);
            this.textBoxServername.Name = "textBoxServername";
            this.textBoxServername.Size = new Size(156, 20);
            this.textBoxServername.TabIndex = 8;
            // 
            // labelCondorVersion
            // 
            this.labelCondorVersion.AutoSize = true;
            this.labelCondorVersion.Location = new Point(203, 241);
            this.labelCondorVersion.Name = "labelCondorVersion";
            this.labelCondorVersion.Size = new Size(75, 13);
            this.labelCondorVersion.TabIndex = 9;
            this.labelCondorVersion.Text = "Condorversion";
            // 
            // comboBoxCondorversion
            // 
            this.comboBoxCondorversion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCondorversion.FormattingEnabled = true;
            this.comboBoxCondorversion.Location = new Point(206, 257);
            this.comboBoxCondorversion.Name = "comboBoxCondorversion";
            this.comboBoxCondorversion.Size = new Size(196, 21);
            this.comboBoxCondorversion.TabIndex = 10;
            this.comboBoxCondorversion.SelectedIndexChanged += new EventHandler(this.ComboBoxServer_SelectedIndexChanged);
            // 
            // checkBoxUseOriginalServername
            // 
            this.checkBoxUseOriginalServername.AutoSize = true;
            this.checkBoxUseOriginalServername.Location = new Point(0, 214);
            this.checkBoxUseOriginalServername.Name = "checkBoxUseOriginalServername";
            this.checkBoxUseOriginalServername.Size = new Size(139, 17);
            this.checkBoxUseOriginalServername.TabIndex = 11;
            this.checkBoxUseOriginalServername.Text = "Use original servername";
            this.checkBoxUseOriginalServername.UseVisualStyleBackColor = true;
            this.checkBoxUseOriginalServername.CheckedChanged += new EventHandler(this.CheckBoxUseOriginalServername_CheckedChanged);
            // 
            // radioButtonLoacalFlightplan
            // 
            this.radioButtonLoacalFlightplan.AutoSize = true;
            this.radioButtonLoacalFlightplan.Location = new Point(0, 59);
            this.radioButtonLoacalFlightplan.Name = "radioButtonLoacalFlightplan";
            this.radioButtonLoacalFlightplan.Size = new Size(96, 17);
            this.radioButtonLoacalFlightplan.TabIndex = 12;
            this.radioButtonLoacalFlightplan.TabStop = true;
            this.radioButtonLoacalFlightplan.Text = "Local flightplan";
            this.radioButtonLoacalFlightplan.UseVisualStyleBackColor = true;
            this.radioButtonLoacalFlightplan.CheckedChanged += new EventHandler(this.RadioButtonLoacalFlightplan_CheckedChanged);
            // 
            // radioButtonFTPFlightplan
            // 
            this.radioButtonFTPFlightplan.AutoSize = true;
            this.radioButtonFTPFlightplan.Location = new Point(0, 108);
            this.radioButtonFTPFlightplan.Name = "radioButtonFTPFlightplan";
            this.radioButtonFTPFlightplan.Size = new Size(116, 17);
            this.radioButtonFTPFlightplan.TabIndex = 13;
            this.radioButtonFTPFlightplan.TabStop = true;
            this.radioButtonFTPFlightplan.Text = "Flightplan from FTP";
            this.radioButtonFTPFlightplan.UseVisualStyleBackColor = true;
            this.radioButtonFTPFlightplan.CheckedChanged += new EventHandler(this.RadioButtonFTPFlightplan_CheckedChanged);
            // 
            // comboBoxFTPServer
            // 
            this.comboBoxFTPServer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFTPServer.FormattingEnabled = true;
            this.comboBoxFTPServer.Location = new Point(0, 131);
            this.comboBoxFTPServer.Name = "comboBoxFTPServer";
            this.comboBoxFTPServer.Size = new Size(128, 21);
            this.comboBoxFTPServer.TabIndex = 14;
            this.comboBoxFTPServer.SelectedIndexChanged += new EventHandler(this.ComboBoxFTPServer_SelectedIndexChanged);
            // 
            // labelFTPFilename
            // 
            this.labelFTPFilename.AutoSize = true;
            this.labelFTPFilename.Location = new Point(131, 110);
            this.labelFTPFilename.Name = "labelFTPFilename";
            this.labelFTPFilename.Size = new Size(116, 13);
            this.labelFTPFilename.TabIndex = 15;
            this.labelFTPFilename.Text = "Complete FTP filename";
            // 
            // textBoxFTPFlightplan
            // 
            this.textBoxFTPFlightplan.Location = new Point(134, 132);
            this.textBoxFTPFlightplan.Name = "textBoxFTPFlightplan";
            this.textBoxFTPFlightplan.Size = new Size(302, 20);
            this.textBoxFTPFlightplan.TabIndex = 16;
            this.textBoxFTPFlightplan.TextChanged += new EventHandler(this.TextBoxFTPFlightplan_TextChanged);
            // 
            // checkBoxUseOriginalPassword
            // 
            this.checkBoxUseOriginalPassword.AutoSize = true;
            this.checkBoxUseOriginalPassword.Location = new Point(206, 176);
            this.checkBoxUseOriginalPassword.Name = "checkBoxUseOriginalPassword";
            this.checkBoxUseOriginalPassword.Size = new Size(129, 17);
            this.checkBoxUseOriginalPassword.TabIndex = 17;
            this.checkBoxUseOriginalPassword.Text = "Use original password";
            this.checkBoxUseOriginalPassword.UseVisualStyleBackColor = true;
            this.checkBoxUseOriginalPassword.CheckedChanged += new EventHandler(this.CheckBoxUseOriginalPassword_CheckedChanged);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new Point(206, 212);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(156, 20);
            this.textBoxPassword.TabIndex = 19;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(203, 196);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new Size(53, 13);
            this.labelPassword.TabIndex = 18;
            this.labelPassword.Text = "Password";
            // 
            // ActionServerStartPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.checkBoxUseOriginalPassword);
            this.Controls.Add(this.textBoxFTPFlightplan);
            this.Controls.Add(this.labelFTPFilename);
            this.Controls.Add(this.comboBoxFTPServer);
            this.Controls.Add(this.radioButtonFTPFlightplan);
            this.Controls.Add(this.radioButtonLoacalFlightplan);
            this.Controls.Add(this.checkBoxUseOriginalServername);
            this.Controls.Add(this.comboBoxCondorversion);
            this.Controls.Add(this.labelCondorVersion);
            this.Controls.Add(this.textBoxServername);
            this.Controls.Add(this.labelServername);
            this.Controls.Add(this.checkBoxStopAfterOneFlight);
            this.Controls.Add(this.buttonChooseFlightplan);
            this.Controls.Add(this.textBoxLocalFlightplan);
            this.Controls.Add(this.comboBoxServer);
            this.Controls.Add(this.labelServer);
            this.Name = "ActionServerStartPage";
            this.Size = new Size(440, 292);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
