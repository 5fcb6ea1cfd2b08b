/*
 * Edits the scheduler's tasks in a Windows Forms page: a list of tasks at the top and, below it,
 * tabs for the selected task's description, actions, triggers and log. Rows in the task list view
 * are built and kept in the same order as the shared SchedulerList, so a row index is also an
 * index into schedulerList.Items. Selecting a row makes that list element the current task; the
 * description box, the action and trigger dialogs and the remove and duplicate buttons then change
 * that object in place. SaveSchedulerItem hands the current task back to the list through Edit
 * before another task is added, and when the page closes or unloads. Times are shown in UTC or
 * local time according to the user's UseUTC setting.
 */
namespace ValneVex.Pages
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using System.Windows.Forms;
  using Common;
  using LanguageSupport;
  using Programsettings;
  using Scheduler;

  /// <summary>
  /// Page hosted as a MyUserControl; it reports closing through OnUserControlClosed, and its empty
  /// ReloadSettings, StartLoading and StopLoading overrides do nothing for this page.
  /// </summary>
  public class SchedulerPage:MyUserControl
  {
    /// <summary>
    /// Shared settings; User.UseUTC decides whether stored times are shown as they are or converted
    /// with ToLocalTime.
    /// </summary>
    private Settings settings = Settings.Instance;
    /// <summary>
    /// Shared task list; its Items order must match the rows of listViewTasks, because selection
    /// looks tasks up by row index.
    /// </summary>
    private SchedulerList schedulerList;
    private LanguageAPI language;
    /// <summary>
    /// Task whose data fills the tabs, or null while no row is selected; edits go straight into
    /// this object.
    /// </summary>
    private SchedulerItem currentSchedulerItem;
    private SchedulerCommonFunctions schedulerFunctions = SchedulerCommonFunctions.Instance;
    /// <summary>
    /// Set by AddNewTask and cleared by DisplaySelectedTaskData, which then focuses the description
    /// box once for the new task.
    /// </summary>
    private Boolean newTask;
    /// <summary>
    /// True only while RemoveTask reselects a row, so the selection handler does not pass the
    /// removed task to Edit.
    /// </summary>
    private Boolean removingTask;
    /// <summary>
    /// Row index of the task now shown; -1 means none, so the next selection of any row loads its
    /// task.
    /// </summary>
    private Int32 currentIndex;
    /// <summary>
    /// Guard that makes ListViewTasks_ItemSelectionChanged ignore events raised while it is still
    /// running.
    /// </summary>
    private Boolean selectionActive;
    /// <summary>
    /// Designer component container, released in Dispose.
    /// </summary>
    private IContainer components = null;
    private Button buttonCloseScheduler;
    private Label labelTasks;
    private ListView listViewTasks;
    private ColumnHeader columnHeaderTaskDescription;
    private ColumnHeader columnHeaderTaskNextStarttime;
    private ColumnHeader columnHeaderTaskLastRun;
    private Button buttonAddTask;
    private Button buttonRemoveTask;
    private TabControl tabControlMain;
    private TabPage tabPageGeneral;
    private TabPage tabPageActions;
    private TabPage tabPageLog;
    private TextBox textBoxDescription;
    private Label labelDescription;
    private TabPage tabPageTrigger;
    private ListView listViewActions;
    private Button buttonRemoveAction;
    private Button buttonAddAction;
    private ListView listViewTrigger;
    private Button buttonRemoveTrigger;
    private Button buttonAddTrigger;
    private ColumnHeader columnHeaderActionsActions;
    private ColumnHeader columnHeaderActionsDetails;
    private ColumnHeader columnHeaderActionsStatus;
    private ColumnHeader columnHeaderTriggerTrigger;
    private ColumnHeader columnHeaderTriggerDetails;
    private ColumnHeader columnHeaderTriggerStatus;
    private ListView listViewLog;
    private ColumnHeader columnHeaderDateTime;
    private ColumnHeader columnHeaderResult;
    private ColumnHeader columnHeaderMessage;
    private Button buttonDuplicateTask;
    private Button buttonDuplicateAction;
    private Button buttonDuplicateTrigger;
    private Label labelUTC;

    /// <summary>
    /// Raised by the close button after the current task has been saved.
    /// </summary>
    public override event OnUserControlClosedHandler OnUserControlClosed;

    /// <summary>
    /// InitializeComponent must run first, because every later step writes to its controls;
    /// CheckControls runs after LoadTasks, and with no row selected yet it disables and clears the
    /// task tabs.
    /// </summary>
    public SchedulerPage()
    {
      this.InitializeComponent();
      this.language = LanguageAPI.Instance;
      this.schedulerList = SchedulerList.Instance;
      this.currentSchedulerItem = null;
      this.newTask = false;
      this.removingTask = false;
      this.currentIndex = -1;
      this.selectionActive = false;
      this.LoadLanguage();
      this.LoadTasks();
      this.CheckControls();
    }

    /// <summary>
    /// Saves the current task so edits are handed to the list when the page is left.
    /// </summary>
    public override void UnloadPage()
    {
      SaveSchedulerItem();
    }

    public override void ReloadSettings()
    {
    }

    public override void StartLoading()
    {
    }

    public override void StopLoading()
    {
    }
    
    /// <summary>
    /// Sets every caption from the scheduler section of the language data; labelUTC shows its text
    /// only when times are displayed in UTC and is empty otherwise.
    /// </summary>
    private void LoadLanguage()
    {
      this.labelTasks.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TasksCaption");
      this.buttonAddTask.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TasksButtonAddCaption");
      this.buttonRemoveTask.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TasksButtonRemoveCaption");
      this.buttonDuplicateTask.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TasksButtonDuplicateCaption");
      this.buttonCloseScheduler.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "Close");
      this.columnHeaderTaskDescription.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TasksDescriptionCaption");
      this.columnHeaderTaskNextStarttime.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TasksNextStartCaption");
      this.columnHeaderTaskLastRun.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TasksLastRunCaption");
      this.tabPageGeneral.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TabGeneralCaption");
      this.tabPageActions.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TabActionsCaption");
      this.tabPageTrigger.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TabTriggerCaption");
      this.tabPageLog.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TabLOGCaption");
      this.labelDescription.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "GeneralDescriptionCaption");
      this.columnHeaderActionsActions.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionsActionsCaption");
      this.columnHeaderActionsDetails.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionsDetailsCaption");
      this.columnHeaderActionsStatus.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionsStatusCaption");
      this.buttonAddAction.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionsButtonAddCaption");
      this.buttonRemoveAction.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionsButtonRemoveCaption");
      this.columnHeaderTriggerTrigger.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerTriggerCaption");
      this.columnHeaderTriggerDetails.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDetailsCaption");
      this.columnHeaderTriggerStatus.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerStatusCaption");
      this.buttonAddTrigger.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerButtonAddCaption");
      this.buttonRemoveTrigger.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerButtonRemoveCaption");
      this.columnHeaderDateTime.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "SchedulerLogDatetimeCaption");
      this.columnHeaderResult.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "SchedulerLogResultCaption");
      this.columnHeaderMessage.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "SchedulerLogMessageCaption");
      this.buttonDuplicateAction.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionsButtonDuplicateCaption");
      this.buttonDuplicateTrigger.Text=this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerButtonDuplicateCaption");
      this.labelUTC.Text = this.settings.User.UseUTC ? this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "SchedulerUsingUTC") : string.Empty;
    }

    /// <summary>
    /// Rebuilds every row from schedulerList.Items in list order, which keeps row index equal to
    /// item index; the last-run column stays empty when LastStart still holds the
    /// DefaultVariables.Datetime marker.
    /// </summary>
    private void LoadTasks()
    {
      this.listViewTasks.Items.Clear();
      for(Int32 i=0; i<this.schedulerList.Items.Count; i++)
      {
        // Refreshes LastStart on the item before the row below reads it.
        this.schedulerList.Items[i].GetLastStart();
        this.listViewTasks.Items.Add(new ListViewItem(
          new String[]
          {
            this.schedulerList.Items[i].Description,
            NextStartAsString(this.schedulerList.Items[i].NextStart),
            (this.schedulerList.Items[i].LastStart != DefaultVariables.Datetime) ? (Settings.Instance.User.UseUTC ? this.schedulerList.Items[i].LastStart : this.schedulerList.Items[i].LastStart.ToLocalTime()).ToString() : string.Empty
          }));
      }
    }

    /// <summary>
    /// Returns the localized "no next start" text when nextStart equals the
    /// DefaultVariables.Datetime marker; otherwise the time as text, converted to local time unless
    /// UseUTC is set.
    /// </summary>
    private string NextStartAsString(DateTime nextStart)
    {
      return nextStart != DefaultVariables.Datetime ? (Settings.Instance.User.UseUTC ? nextStart : nextStart.ToLocalTime()).ToString() : this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "SchedulerNoNextStart");
    }

    /// <summary>
    /// Recomputes the current task's next start and rewrites only column 1 of the selected row; it
    /// needs a current task and exactly one selected row, and is called after any trigger is added,
    /// edited or removed.
    /// </summary>
    private void UpdateNextStart()
    {
      if ((this.currentSchedulerItem!=null)&&(this.listViewTasks.SelectedIndices.Count == 1))
      {
        this.currentSchedulerItem.SetNextStart();
        this.listViewTasks.Items[this.listViewTasks.SelectedIndices[0]].SubItems[1].Text = NextStartAsString(this.currentSchedulerItem.NextStart);
      }
    }

    /// <summary>
    /// Appends a new active task with the localized default description to the list and as the last
    /// row, keeping both orders aligned. The flag is set first so that the selection below ends in
    /// DisplaySelectedTaskData focusing the description. FocusedItem is set before selecting
    /// because the selection handler ignores events while no item is focused.
    /// </summary>
    private void AddNewTask()
    {
      this.newTask = true;
      SchedulerItem item = new SchedulerItem
      {
        Description = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "DefaultDescription"),
        Active = true
      };
      item.GetLastStart();
      this.schedulerList.Add(item);
      this.listViewTasks.Items.Add(new ListViewItem(new String[] {item.Description, String.Empty, String.Empty }));
      this.listViewTasks.FocusedItem = this.listViewTasks.Items[this.listViewTasks.Items.Count - 1];
      this.listViewTasks.SelectedIndices.Clear();
      this.listViewTasks.SelectedIndices.Add(this.listViewTasks.Items.Count-1);
    }

    /// <summary>
    /// Empties the description box and the action and trigger rows; the log list is left as it is.
    /// Emptying the box raises TextChanged, whose handler writes only while a task is current and a
    /// row is selected.
    /// </summary>
    private void ClearTaskDataDisplay()
    {
      this.textBoxDescription.Text=String.Empty;
      this.listViewActions.Items.Clear();
      this.listViewTrigger.Items.Clear();
    }

    /// <summary>
    /// Enables the task tabs and the task remove and duplicate buttons only when exactly one row is
    /// selected and its index lies within schedulerList.Items; action and trigger remove and
    /// duplicate also need exactly one selected row in their own list.
    /// </summary>
    private void CheckControls()
    {
      // Example: one row selected at index 2 with three tasks in the list gives true; no
      // selection, or index 3 with three tasks, gives false.
      Boolean enabled = ((this.listViewTasks.SelectedIndices.Count == 1) && (this.listViewTasks.SelectedIndices[0] < this.schedulerList.Items.Count));
      this.buttonRemoveTask.Enabled = enabled;
      this.buttonDuplicateTask.Enabled = enabled;
      this.labelDescription.Enabled = enabled;
      this.textBoxDescription.Enabled = enabled;
      this.listViewActions.Enabled = enabled;
      this.buttonAddAction.Enabled = enabled;
      this.buttonRemoveAction.Enabled = (enabled && (this.listViewActions.SelectedIndices.Count == 1));
      this.buttonDuplicateAction.Enabled = buttonRemoveAction.Enabled;
      this.listViewTrigger.Enabled = enabled;
      this.buttonAddTrigger.Enabled = enabled;
      this.buttonRemoveTrigger.Enabled = (enabled && (this.listViewTrigger.SelectedIndices.Count == 1));
      this.buttonDuplicateTrigger.Enabled = buttonRemoveTrigger.Enabled;
      // Going back to the first tab before the control is disabled means the next selected task
      // opens on General.
      if (enabled == false)
        this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Enabled=enabled;
      if (enabled == false)
        ClearTaskDataDisplay();

    }

    /// <summary>
    /// CheckControls runs first so the controls match the selection before the tabs are filled;
    /// with no current task only that step happens. Writing the description into the box raises
    /// TextChanged, which copies the same text back into the task and its row.
    /// </summary>
    private void DisplaySelectedTaskData()
    {
      CheckControls();
      if (this.currentSchedulerItem!=null)
      {
        this.textBoxDescription.Text=this.currentSchedulerItem.Description;
        LoadActions();
        LoadTrigger();
        // For a just-added task, selecting all of the default description lets the user's typing
        // replace it at once.
        if (this.newTask == true)
        {
          this.newTask = false;
          this.tabControlMain.SelectedIndex = 0;
          this.textBoxDescription.Focus();
          this.textBoxDescription.SelectAll();
        }
        // Position 3 is the Log tab (General, Actions, Trigger, Log); logs load only while that
        // tab is open, otherwise TabControlMain_SelectedIndexChanged loads them later.
        if (this.tabControlMain.SelectedIndex == 3)
          DisplayLogs();
      }
    }

    /// <summary>
    /// Maps Start, End and Error to their language keys; any other log type gives an empty string
    /// without a language lookup.
    /// </summary>
    private String GetLogtypeText(SchedulerLogItem schedulerLogItem)
    {
      String text = String.Empty;
      switch (schedulerLogItem.Logtype)
      {
        case SchedulerLogItem.LogType.Start:
          text = "SchedulerLogStart";
          break;
        case SchedulerLogItem.LogType.End:
          text = "SchedulerLogEnd";
          break;
        case SchedulerLogItem.LogType.Error:
          text = "SchedulerLogError";
          break;
      }
      return text.Length > 0 ? this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, text) : String.Empty;
    }
    /// <summary>
    /// Lists the current task's log newest first, converting times like the task list does; entries
    /// of type None are not shown.
    /// </summary>
    private void DisplayLogs()
    {
      if (this.currentSchedulerItem != null)
      {
        this.listViewLog.Items.Clear();
        // ToList builds a separate sorted list, so the task's own Log keeps its order.
        List<SchedulerLogItem> log = this.currentSchedulerItem.Log.OrderByDescending(o => o.Time).ToList();
        for(Int32 i=0; i<log.Count;i++)
        {
          if (log[i].Logtype != SchedulerLogItem.LogType.None)
            this.listViewLog.Items.Add(new ListViewItem(new String[] { (Settings.Instance.User.UseUTC ? log[i].Time : log[i].Time.ToLocalTime()).ToString(), GetLogtypeText(log[i]), log[i].Message }));
        }
      }
    }

    /// <summary>
    /// Rebuilds the action rows in the order of the task's Actions, so row index equals action
    /// index for edit, remove and duplicate.
    /// </summary>
    private void LoadActions()
    {
      this.listViewActions.Items.Clear();
      if (this.currentSchedulerItem != null)
      {
        for (Int32 i = 0; i < this.currentSchedulerItem.Actions.Count; i++)
        {
          DisplayActionItem(i, true);
        }
      }
    }

    /// <summary>
    /// Rebuilds the trigger rows in the order of the task's Trigger list, so row index equals
    /// trigger index.
    /// </summary>
    private void LoadTrigger()
    {
      this.listViewTrigger.Items.Clear();
      if (this.currentSchedulerItem != null)
      {
        for (Int32 i = 0; i < this.currentSchedulerItem.Trigger.Count; i++)
        {
          DisplayTriggerItem(i, true);
        }

      }
    }

    /// <summary>
    /// Shows one error box for each missing part of the current task: an empty description, no
    /// actions, no triggers; up to three boxes in a row, none when no task is current.
    /// </summary>
    private void ShowMissingDataDialog()
    {
      if (this.currentSchedulerItem != null)
      {
        if (this.currentSchedulerItem.Description.Length == 0)
        {
          MyMessageBox.Show(this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "SchedulerErrorDescriptionMissing"), this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonErrorCaption"), MyMessageBoxButtons.OK, MyMessageBoxIcon.Error);
        }
        if (this.currentSchedulerItem.Actions.Count==0)
        {
          MyMessageBox.Show(this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "SchedulerErrorActionMissing"), this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonErrorCaption"), MyMessageBoxButtons.OK, MyMessageBoxIcon.Error);
        }
        if (this.currentSchedulerItem.Trigger.Count==0)
        {
          MyMessageBox.Show(this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "SchedulerErrorTriggerMissing"), this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonErrorCaption"), MyMessageBoxButtons.OK, MyMessageBoxIcon.Error);
        }
      }
    }

    /// <summary>
    /// With newAction true a row is appended, so index must be the last action; with false the
    /// three columns of the existing row at index are rewritten.
    /// </summary>
    private void DisplayActionItem(Int32 index, Boolean newAction)
    {
      if (newAction == true)
        this.listViewActions.Items.Add(new ListViewItem(new String[] { this.schedulerFunctions.GetActionText(this.currentSchedulerItem.Actions[index].Action),
                                                                                                      this.currentSchedulerItem.Actions[index].GetDetailText(),
                                                                                                      this.schedulerFunctions.GetActiveText(this.currentSchedulerItem.Actions[index].Active)}));
      else
      {
        this.listViewActions.Items[index].SubItems[0].Text = this.schedulerFunctions.GetActionText(this.currentSchedulerItem.Actions[index].Action);
        this.listViewActions.Items[index].SubItems[1].Text = this.currentSchedulerItem.Actions[index].GetDetailText();
        this.listViewActions.Items[index].SubItems[2].Text = this.schedulerFunctions.GetActiveText(this.currentSchedulerItem.Actions[index].Active);
      }
    }

    /// <summary>
    /// The dialog starts from a new active action; only on OK is the dialog's SchedulerActionItem
    /// appended to the task and shown as the last row, and cancelling leaves the task unchanged.
    /// </summary>
    private void AddNewAction()
    {
      ActionForm actionForm = new ActionForm(new SchedulerActionItem
      {
        Active = true
      }, addAction: true);

      if (actionForm.ShowDialog() == DialogResult.OK)
      {
        this.currentSchedulerItem.Actions.Add(actionForm.SchedulerActionItem);
        DisplayActionItem(this.currentSchedulerItem.Actions.Count - 1, true);
      }
    }

    /// <summary>
    /// The dialog receives the action object held in the task's list; on OK the row is redrawn from
    /// that same list element, so the row shows whatever state that object is in after the dialog.
    /// </summary>
    private void EditSelectedAction()
    {
      if (this.listViewActions.SelectedIndices.Count==1)
      {
        ActionForm actionForm = new ActionForm(this.currentSchedulerItem.Actions[this.listViewActions.SelectedIndices[0]], addAction: false);

        if (actionForm.ShowDialog() == DialogResult.OK)
          DisplayActionItem(this.listViewActions.SelectedIndices[0], false);
      }
    }

    /// <summary>
    /// Removes the action from the task and its row at the same index, then selects the row that
    /// took its place, or the new last row. Example: three rows, remove index 2, two remain, 2 is
    /// not below 2, so index 1 is selected; remove index 0 instead and index 0 is selected.
    /// </summary>
    private void RemoveSelectedAction()
    {
      if (this.listViewActions.SelectedIndices.Count==1)
      {
        Int32 index = this.listViewActions.SelectedIndices[0];
        this.currentSchedulerItem.Actions.RemoveAt(index);
        this.listViewActions.Items.RemoveAt(index);
        if (this.listViewActions.Items.Count > 0)
          this.listViewActions.SelectedIndices.Add(this.listViewActions.Items.Count > index ? index : index - 1);
      }
    }

    /// <summary>
    /// Returns the localized name of the OneTime, Daily, Weekly or Monthly trigger type, or an
    /// empty string for any other value.
    /// </summary>
    private String GetTriggerText(SchedulerTriggerItem schedulerTriggerItem)
    {
      String text = String.Empty;
      switch(schedulerTriggerItem.Trigger)
      {
        case TriggerType.OneTime:
          text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogOntimeCaption");
          break;
        case TriggerType.Daily:
          text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogDailyCaption");
          break;
        case TriggerType.Weekly:
          text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogWeeklyCaption");
          break;
        case TriggerType.Monthly:
          text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlyCaption");
          break;
      }
      return text;
    }

    /// <summary>
    /// With newTrigger true a row is appended, so index must be the last trigger; with false the
    /// existing row is rewritten, taking the type text from schedulerFunctions instead of the local
    /// GetTriggerText.
    /// </summary>
    private void DisplayTriggerItem(Int32 index, Boolean newTrigger)
    {
      if (newTrigger == true)
        this.listViewTrigger.Items.Add(new ListViewItem(new String[] { GetTriggerText(this.currentSchedulerItem.Trigger[index]),
                                                                                                       this.currentSchedulerItem.Trigger[index].GetDetailText(),
                                                                                                       this.schedulerFunctions.GetActiveText(this.currentSchedulerItem.Trigger[index].Active)}));
      else
      {
        this.listViewTrigger.Items[index].SubItems[0].Text = this.schedulerFunctions.GetTriggerText(this.currentSchedulerItem.Trigger[index].Trigger);
        this.listViewTrigger.Items[index].SubItems[1].Text = this.currentSchedulerItem.Trigger[index].GetDetailText();
        this.listViewTrigger.Items[index].SubItems[2].Text = this.schedulerFunctions.GetActiveText(this.currentSchedulerItem.Trigger[index].Active);
      }
    }

    /// <summary>
    /// The new active trigger starts 15 minutes after the current UTC time; on OK it is appended as
    /// the last row and the task's next start is recomputed, while cancelling discards it.
    /// </summary>
    private void AddNewTrigger()
    {
      TriggerForm triggerForm = new TriggerForm(new SchedulerTriggerItem
      {
        Active = true,
        StartTime = DateTime.UtcNow.AddMinutes(15)
      }, addTrigger: true);

      if (triggerForm.ShowDialog() == DialogResult.OK)
      {
        this.currentSchedulerItem.Trigger.Add(triggerForm.SchedulerTriggerItem);
        DisplayTriggerItem(this.currentSchedulerItem.Trigger.Count - 1, true);
        UpdateNextStart();
      }
    }

    /// <summary>
    /// Like editing an action, but also recomputes the next start, since a changed trigger can move
    /// it.
    /// </summary>
    private void EditSelectedTrigger()
    {
      if (this.listViewTrigger.SelectedIndices.Count==1)
      {
        TriggerForm triggerForm = new TriggerForm(this.currentSchedulerItem.Trigger[this.listViewTrigger.SelectedIndices[0]], addTrigger: false);

        if (triggerForm.ShowDialog() == DialogResult.OK)
        {
          DisplayTriggerItem(this.listViewTrigger.SelectedIndices[0], false);
          UpdateNextStart();
        }
      }
    }

    /// <summary>
    /// Same reselection rule as RemoveSelectedAction, followed by a next-start update because the
    /// removed trigger may have set it.
    /// </summary>
    private void RemoveSelectedTrigger()
    {
      if (this.listViewTrigger.SelectedIndices.Count==1)
      {
        Int32 index=this.listViewTrigger.SelectedIndices[0];
        this.currentSchedulerItem.Trigger.RemoveAt(index);
        this.listViewTrigger.Items.RemoveAt(index);
        if(this.listViewTrigger.Items.Count>0)
          this.listViewTrigger.SelectedIndices.Add(this.listViewTrigger.Items.Count > index ? index : index - 1);
        UpdateNextStart();
      }
    }

    /// <summary>
    /// Passes the current task to SchedulerList.Edit; does nothing while no task is current.
    /// </summary>
    private void SaveSchedulerItem()
    {
      if (this.currentSchedulerItem != null)
      {
        this.schedulerList.Edit(this.currentSchedulerItem);
      }
    }

    /// <summary>
    /// Removes the task from the list by Id and its row by index, then selects the row now at that
    /// index or the last one. Example: with four rows and index 3 removed, three remain and index 2
    /// is selected.
    /// </summary>
    private void RemoveTask()
    {
      if ((this.currentSchedulerItem != null)&&(this.listViewTasks.SelectedIndices.Count == 1))
      {
        // Set before any row change so the selection handler skips SaveSchedulerItem for the task
        // just removed.
        this.removingTask = true;
        this.schedulerList.Remove(this.currentSchedulerItem.Id);
        Int32 index = this.listViewTasks.SelectedIndices[0];
        this.listViewTasks.Items.RemoveAt(index);
        // The row that takes the removed row's index is another task.
        this.currentIndex = -1;
        if (this.listViewTasks.Items.Count > 0)
          this.listViewTasks.SelectedIndices.Add(this.listViewTasks.Items.Count>index ? index : index - 1);
        this.removingTask = false;
      }
    }

    /// <summary>
    /// Appends a copy of the current task whose description is the localized duplicate template
    /// formatted with the old description, adds its row with its own next start and last run, and
    /// then selects that last row.
    /// </summary>
    private void DuplicateSelectedTask()
    {
      if ((this.currentSchedulerItem != null) && (this.listViewTasks.SelectedIndices.Count == 1))
      {
        SchedulerItem duplicatedItem = this.currentSchedulerItem.Duplicate();
        duplicatedItem.Description = String.Format(this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "DuplicatedDescription"), duplicatedItem.Description);
        this.schedulerList.Add(duplicatedItem);
        this.listViewTasks.Items.Add(new ListViewItem(
          new String[]
          {
            duplicatedItem.Description,
            NextStartAsString(duplicatedItem.NextStart),
            (duplicatedItem.LastStart != DefaultVariables.Datetime) ? (Settings.Instance.User.UseUTC ? duplicatedItem.LastStart : duplicatedItem.LastStart.ToLocalTime()).ToString() : string.Empty
          }));
        this.listViewTasks.SelectedIndices.Clear();
        this.listViewTasks.SelectedIndices.Add(this.listViewTasks.Items.Count-1);
      }
    }

    /// <summary>
    /// Appends a clone of the selected action as the last row; the selection stays on the original.
    /// </summary>
    private void DuplicateSelectedAction()
    {
      if (this.listViewActions.SelectedIndices.Count == 1)
      {
        SchedulerActionItem duplicatedAction=this.currentSchedulerItem.Actions[this.listViewActions.SelectedIndices[0]].Clone();
        this.currentSchedulerItem.Actions.Add(duplicatedAction);
        this.listViewActions.Items.Add(new ListViewItem(
          new String[]
          {
            this.schedulerFunctions.GetActionText(duplicatedAction.Action),
            duplicatedAction.GetDetailText(),
            this.schedulerFunctions.GetActiveText(duplicatedAction.Active)
          }));
      }
    }

    /// <summary>
    /// Appends a clone of the selected trigger as the last row, with the same texts
    /// DisplayTriggerItem uses for a new row.
    /// </summary>
    private void DuplicateSelectedTrigger()
    {
      if (this.listViewTrigger.SelectedIndices.Count == 1)
      {
        SchedulerTriggerItem duplicatedTrigger = this.currentSchedulerItem.Trigger[this.listViewTrigger.SelectedIndices[0]].Clone();
        this.currentSchedulerItem.Trigger.Add(duplicatedTrigger);
        this.listViewTrigger.Items.Add(new ListViewItem(new String[] { GetTriggerText(duplicatedTrigger),
                                                                                                       duplicatedTrigger.GetDetailText(),
                                                                                                       this.schedulerFunctions.GetActiveText(duplicatedTrigger.Active)}));
      }
    }

    /// <summary>
    /// Sorts the shared list by the clicked column and rebuilds the rows from it, so rows and list
    /// stay in the same order.
    /// </summary>
    private void SortTasks(Int32 column)
    {
      this.schedulerList.Sort(column);
      LoadTasks();
      // The rows now hold other tasks, so a click on any row loads its task.
      this.currentIndex = -1;
    }

    /// <summary>
    /// Sorts the current task's actions by the clicked column and redraws the rows; nothing happens
    /// while no task is current.
    /// </summary>
    private void SortActions(Int32 column)
    {
      if (this.currentSchedulerItem!=null)
      {
        this.currentSchedulerItem.SortActions(column);
        LoadActions();
      }
    }
    /// <summary>
    /// Trigger counterpart of SortActions, redrawing the trigger rows after the sort.
    /// </summary>
    private void SortTriggers(Int32 column)
    {
      if (this.currentSchedulerItem!=null)
      {
        this.currentSchedulerItem.SortTriggers(column);
        LoadTrigger();
      }
    }
    /// <summary>
    /// Saves before raising the event so the current task is handed to the list before any listener
    /// reacts; with no listener nothing is raised.
    /// </summary>
    private void ButtonCloseScheduler_Click(object sender, EventArgs e)
    {
      SaveSchedulerItem();
      OnUserControlClosed?.Invoke();
    }

    /// <summary>
    /// Saves first, because the selection changes inside AddNewTask replace the current task.
    /// </summary>
    private void ButtonAddTask_Click(object sender, EventArgs e)
    {
      SaveSchedulerItem();
      AddNewTask();

    }

    /// <summary>
    /// Copies each change of the description into the task and into the first column of the
    /// selected row, so the list shows the text while it is typed.
    /// </summary>
    private void TextBoxDescription_TextChanged(object sender, EventArgs e)
    {
      if ((this.currentSchedulerItem != null) && (this.listViewTasks.SelectedIndices.Count > 0))
      {
        this.currentSchedulerItem.Description =this.textBoxDescription.Text;
        this.listViewTasks.Items[this.listViewTasks.SelectedIndices[0]].Text = textBoxDescription.Text;
      }
    }

    private void ButtonAddAction_Click(object sender, EventArgs e)
    {
      AddNewAction();
    }

    private void ButtonAddTrigger_Click(object sender, EventArgs e)
    {
      AddNewTrigger();
    }

    /// <summary>
    /// Re-evaluates the action remove and duplicate buttons, which need exactly one selected
    /// action.
    /// </summary>
    private void ListViewActions_SelectedIndexChanged(object sender, EventArgs e)
    {
      CheckControls();
    }

    /// <summary>
    /// Re-evaluates the trigger remove and duplicate buttons, which need exactly one selected
    /// trigger.
    /// </summary>
    private void ListViewTrigger_SelectedIndexChanged(object sender, EventArgs e)
    {
      CheckControls();
    }

    private void ListViewActions_DoubleClick(object sender, EventArgs e)
    {
      EditSelectedAction();
    }

    /// <summary>
    /// Return opens the selected action for editing, as a double click does; Handled keeps the key
    /// from further processing.
    /// </summary>
    private void ListViewActions_KeyDown(object sender, KeyEventArgs e)
    {
      if ((e.KeyCode==Keys.Return))
      {
        e.Handled = true;
        EditSelectedAction();
      }
    }


    private void ListViewTrigger_DoubleClick(object sender, EventArgs e)
    {
      EditSelectedTrigger();
    }

    /// <summary>
    /// Return opens the selected trigger for editing, as a double click does.
    /// </summary>
    private void ListViewTrigger_KeyDown(object sender, KeyEventArgs e)
    {
      if ((e.KeyCode == Keys.Return))
      {
        e.Handled = true;
        EditSelectedTrigger();
      }
    }

    private void ButtonRemoveAction_Click(object sender, EventArgs e)
    {
      RemoveSelectedAction();
    }

    private void ButtonRemoveTrigger_Click(object sender, EventArgs e)
    {
      RemoveSelectedTrigger();
    }

    private void ButtonRemoveTask_Click(object sender, EventArgs e)
    {
      RemoveTask();
    }

    /// <summary>
    /// Loads the log when the Log tab, at position 3, is opened.
    /// </summary>
    private void TabControlMain_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.tabControlMain.SelectedIndex == 3)
        DisplayLogs();
    }

    /// <summary>
    /// Central selection handler. Events are ignored while no item is focused or while an earlier
    /// call is still running. Selecting a row other than currentIndex saves the task still current
    /// unless a removal is in progress, then loads the list element at the same index. Deselecting
    /// clears the current task and refreshes the controls, which disables the tabs.
    /// </summary>
    private void ListViewTasks_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
      if (this.selectionActive==false)
      {
        try
        {
          this.selectionActive = true;
          if (this.listViewTasks.FocusedItem != null)
          {
            if (e.IsSelected == true)
            {
              // Skips reloading when the row already shown is reported as selected again.
              if (this.currentIndex != e.ItemIndex)
              {
                if (this.removingTask == false)
                  SaveSchedulerItem();
                this.currentIndex = e.ItemIndex;
                this.currentSchedulerItem = this.schedulerList.Items[e.ItemIndex];
                DisplaySelectedTaskData();
              }
            }
            else
            {
              this.currentIndex = -1;
              this.currentSchedulerItem = null;
              DisplaySelectedTaskData();
            }
          }
        }
        finally
        {
          // Cleared in finally so an exception while loading does not leave every later selection
          // ignored.
          this.selectionActive = false;
        }
      }
    }

    private void ButtonDuplicateTask_Click(object sender, EventArgs e)
    {
      DuplicateSelectedTask();
    }

    private void ButtonDuplicateAction_Click(object sender, EventArgs e)
    {
      DuplicateSelectedAction();
    }

    private void ButtonDuplicateTrigger_Click(object sender, EventArgs e)
    {
      DuplicateSelectedTrigger();
    }

    /// <summary>
    /// Column clicks on the three lists sort the underlying data by that column and rebuild the
    /// rows.
    /// </summary>
    private void listViewTasks_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      SortTasks(e.Column);
    }

    private void listViewActions_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      SortActions(e.Column);
    }

    private void listViewTrigger_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      SortTriggers(e.Column);
    }



    #region ausgegraut
    /// <summary>
    /// Releases the designer component container when disposing, then lets the base class release
    /// the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) 
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelTasks = new System.Windows.Forms.Label();
      this.listViewTasks = new System.Windows.Forms.ListView();
      this.columnHeaderTaskDescription = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderTaskNextStarttime = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderTaskLastRun = new System.Windows.Forms.ColumnHeader();
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageGeneral = new System.Windows.Forms.TabPage();
      this.textBoxDescription = new System.Windows.Forms.TextBox();
      this.labelDescription = new System.Windows.Forms.Label();
      this.tabPageActions = new System.Windows.Forms.TabPage();
      this.buttonDuplicateAction = new System.Windows.Forms.Button();
      this.listViewActions = new System.Windows.Forms.ListView();
      this.columnHeaderActionsActions = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderActionsDetails = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderActionsStatus = new System.Windows.Forms.ColumnHeader();
      this.buttonRemoveAction = new System.Windows.Forms.Button();
      this.buttonAddAction = new System.Windows.Forms.Button();
      this.tabPageTrigger = new System.Windows.Forms.TabPage();
      this.buttonDuplicateTrigger = new System.Windows.Forms.Button();
      this.listViewTrigger = new System.Windows.Forms.ListView();
      this.columnHeaderTriggerTrigger = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderTriggerDetails = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderTriggerStatus = new System.Windows.Forms.ColumnHeader();
      this.buttonRemoveTrigger = new System.Windows.Forms.Button();
      this.buttonAddTrigger = new System.Windows.Forms.Button();
      this.tabPageLog = new System.Windows.Forms.TabPage();
      this.listViewLog = new System.Windows.Forms.ListView();
      this.columnHeaderDateTime = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderResult = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
      this.buttonDuplicateTask = new System.Windows.Forms.Button();
      this.buttonRemoveTask = new System.Windows.Forms.Button();
      this.buttonAddTask = new System.Windows.Forms.Button();
      this.buttonCloseScheduler = new System.Windows.Forms.Button();
      this.labelUTC = new System.Windows.Forms.Label();
      this.tabControlMain.SuspendLayout();
      this.tabPageGeneral.SuspendLayout();
      this.tabPageActions.SuspendLayout();
      this.tabPageTrigger.SuspendLayout();
      this.tabPageLog.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelTasks
      // 
      this.labelTasks.AutoSize = true;
      this.labelTasks.Location = new System.Drawing.Point(0, 16);
      this.labelTasks.Name = "labelTasks";
      this.labelTasks.Size = new System.Drawing.Size(36, 13);
      this.labelTasks.TabIndex = 2;
      this.labelTasks.Text = "Tasks";
      // 
      // listViewTasks
      // 
      this.listViewTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.listViewTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTaskDescription,
            this.columnHeaderTaskNextStarttime,
            this.columnHeaderTaskLastRun});
      this.listViewTasks.FullRowSelect = true;
      this.listViewTasks.HideSelection = false;
      this.listViewTasks.Location = new System.Drawing.Point(3, 32);
      this.listViewTasks.MultiSelect = false;
      this.listViewTasks.Name = "listViewTasks";
      this.listViewTasks.Size = new System.Drawing.Size(736, 175);
      this.listViewTasks.TabIndex = 3;
      this.listViewTasks.UseCompatibleStateImageBehavior = false;
      this.listViewTasks.View = System.Windows.Forms.View.Details;
      this.listViewTasks.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewTasks_ColumnClick);
      this.listViewTasks.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ListViewTasks_ItemSelectionChanged);
      // 
      // columnHeaderTaskDescription
      // 
      this.columnHeaderTaskDescription.Text = "Description";
      this.columnHeaderTaskDescription.Width = 250;
      // 
      // columnHeaderTaskNextStarttime
      // 
      this.columnHeaderTaskNextStarttime.Text = "Next Starttime";
      this.columnHeaderTaskNextStarttime.Width = 120;
      // 
      // columnHeaderTaskLastRun
      // 
      this.columnHeaderTaskLastRun.Text = "Last Run";
      this.columnHeaderTaskLastRun.Width = 120;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControlMain.Controls.Add(this.tabPageGeneral);
      this.tabControlMain.Controls.Add(this.tabPageActions);
      this.tabControlMain.Controls.Add(this.tabPageTrigger);
      this.tabControlMain.Controls.Add(this.tabPageLog);
      this.tabControlMain.Location = new System.Drawing.Point(7, 227);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size(732, 175);
      this.tabControlMain.TabIndex = 6;
      this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.TabControlMain_SelectedIndexChanged);
      // 
      // tabPageGeneral
      // 
      this.tabPageGeneral.Controls.Add(this.textBoxDescription);
      this.tabPageGeneral.Controls.Add(this.labelDescription);
      this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
      this.tabPageGeneral.Name = "tabPageGeneral";
      this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageGeneral.Size = new System.Drawing.Size(724, 149);
      this.tabPageGeneral.TabIndex = 0;
      this.tabPageGeneral.Text = "General";
      this.tabPageGeneral.UseVisualStyleBackColor = true;
      // 
      // textBoxDescription
      // 
      this.textBoxDescription.Location = new System.Drawing.Point(112, 42);
      this.textBoxDescription.Name = "textBoxDescription";
      this.textBoxDescription.Size = new System.Drawing.Size(373, 20);
      this.textBoxDescription.TabIndex = 1;
      this.textBoxDescription.TextChanged += new System.EventHandler(this.TextBoxDescription_TextChanged);
      // 
      // labelDescription
      // 
      this.labelDescription.Location = new System.Drawing.Point(6, 45);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.Size = new System.Drawing.Size(100, 13);
      this.labelDescription.TabIndex = 0;
      this.labelDescription.Text = "Description:";
      this.labelDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // tabPageActions
      // 
      this.tabPageActions.Controls.Add(this.buttonDuplicateAction);
      this.tabPageActions.Controls.Add(this.listViewActions);
      this.tabPageActions.Controls.Add(this.buttonRemoveAction);
      this.tabPageActions.Controls.Add(this.buttonAddAction);
      this.tabPageActions.Location = new System.Drawing.Point(4, 22);
      this.tabPageActions.Name = "tabPageActions";
      this.tabPageActions.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageActions.Size = new System.Drawing.Size(724, 149);
      this.tabPageActions.TabIndex = 1;
      this.tabPageActions.Text = "Actions";
      this.tabPageActions.UseVisualStyleBackColor = true;
      // 
      // buttonDuplicateAction
      // 
      this.buttonDuplicateAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonDuplicateAction.Image = global::ValneVex.Properties.Resources.Copy;
      this.buttonDuplicateAction.Location = new System.Drawing.Point(626, 64);
      this.buttonDuplicateAction.Name = "buttonDuplicateAction";
      this.buttonDuplicateAction.Size = new System.Drawing.Size(90, 23);
      this.buttonDuplicateAction.TabIndex = 9;
      this.buttonDuplicateAction.Text = "Duplicate";
      this.buttonDuplicateAction.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonDuplicateAction.UseVisualStyleBackColor = true;
      this.buttonDuplicateAction.Click += new System.EventHandler(this.ButtonDuplicateAction_Click);
      // 
      // listViewActions
      // 
      this.listViewActions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.listViewActions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderActionsActions,
            this.columnHeaderActionsDetails,
            this.columnHeaderActionsStatus});
      this.listViewActions.FullRowSelect = true;
      this.listViewActions.HideSelection = false;
      this.listViewActions.Location = new System.Drawing.Point(3, 6);
      this.listViewActions.MultiSelect = false;
      this.listViewActions.Name = "listViewActions";
      this.listViewActions.Size = new System.Drawing.Size(617, 137);
      this.listViewActions.TabIndex = 8;
      this.listViewActions.UseCompatibleStateImageBehavior = false;
      this.listViewActions.View = System.Windows.Forms.View.Details;
      this.listViewActions.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewActions_ColumnClick);
      this.listViewActions.SelectedIndexChanged += new System.EventHandler(this.ListViewActions_SelectedIndexChanged);
      this.listViewActions.DoubleClick += new System.EventHandler(this.ListViewActions_DoubleClick);
      this.listViewActions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListViewActions_KeyDown);
      // 
      // columnHeaderActionsActions
      // 
      this.columnHeaderActionsActions.Text = "Actions";
      this.columnHeaderActionsActions.Width = 200;
      // 
      // columnHeaderActionsDetails
      // 
      this.columnHeaderActionsDetails.Text = "Details";
      this.columnHeaderActionsDetails.Width = 300;
      // 
      // columnHeaderActionsStatus
      // 
      this.columnHeaderActionsStatus.Text = "Status";
      this.columnHeaderActionsStatus.Width = 80;
      // 
      // buttonRemoveAction
      // 
      this.buttonRemoveAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonRemoveAction.Image = global::ValneVex.Properties.Resources.Remove;
      this.buttonRemoveAction.Location = new System.Drawing.Point(626, 35);
      this.buttonRemoveAction.Name = "buttonRemoveAction";
      this.buttonRemoveAction.Size = new System.Drawing.Size(90, 23);
      this.buttonRemoveAction.TabIndex = 7;
      this.buttonRemoveAction.Text = "Remove";
      this.buttonRemoveAction.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonRemoveAction.UseVisualStyleBackColor = true;
      this.buttonRemoveAction.Click += new System.EventHandler(this.ButtonRemoveAction_Click);
      // 
      // buttonAddAction
      // 
      this.buttonAddAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonAddAction.Image = global::ValneVex.Properties.Resources.Add;
      this.buttonAddAction.Location = new System.Drawing.Point(626, 6);
      this.buttonAddAction.Name = "buttonAddAction";
      this.buttonAddAction.Size = new System.Drawing.Size(90, 23);
      this.buttonAddAction.TabIndex = 6;
      this.buttonAddAction.Text = "Add";
      this.buttonAddAction.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonAddAction.UseVisualStyleBackColor = true;
      this.buttonAddAction.Click += new System.EventHandler(this.ButtonAddAction_Click);
      // 
      // tabPageTrigger
      // 
      this.tabPageTrigger.Controls.Add(this.buttonDuplicateTrigger);
      this.tabPageTrigger.Controls.Add(this.listViewTrigger);
      this.tabPageTrigger.Controls.Add(this.buttonRemoveTrigger);
      this.tabPageTrigger.Controls.Add(this.buttonAddTrigger);
      this.tabPageTrigger.Location = new System.Drawing.Point(4, 22);
      this.tabPageTrigger.Name = "tabPageTrigger";
      this.tabPageTrigger.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageTrigger.Size = new System.Drawing.Size(724, 149);
      this.tabPageTrigger.TabIndex = 3;
      this.tabPageTrigger.Text = "Trigger";
      this.tabPageTrigger.UseVisualStyleBackColor = true;
      // 
      // buttonDuplicateTrigger
      // 
      this.buttonDuplicateTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonDuplicateTrigger.Image = global::ValneVex.Properties.Resources.Copy;
      this.buttonDuplicateTrigger.Location = new System.Drawing.Point(626, 64);
      this.buttonDuplicateTrigger.Name = "buttonDuplicateTrigger";
      this.buttonDuplicateTrigger.Size = new System.Drawing.Size(90, 23);
      this.buttonDuplicateTrigger.TabIndex = 11;
      this.buttonDuplicateTrigger.Text = "Duplicate";
      this.buttonDuplicateTrigger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonDuplicateTrigger.UseVisualStyleBackColor = true;
      this.buttonDuplicateTrigger.Click += new System.EventHandler(this.ButtonDuplicateTrigger_Click);
      // 
      // listViewTrigger
      // 
      this.listViewTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.listViewTrigger.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTriggerTrigger,
            this.columnHeaderTriggerDetails,
            this.columnHeaderTriggerStatus});
      this.listViewTrigger.FullRowSelect = true;
      this.listViewTrigger.HideSelection = false;
      this.listViewTrigger.Location = new System.Drawing.Point(3, 6);
      this.listViewTrigger.MultiSelect = false;
      this.listViewTrigger.Name = "listViewTrigger";
      this.listViewTrigger.Size = new System.Drawing.Size(617, 137);
      this.listViewTrigger.TabIndex = 10;
      this.listViewTrigger.UseCompatibleStateImageBehavior = false;
      this.listViewTrigger.View = System.Windows.Forms.View.Details;
      this.listViewTrigger.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewTrigger_ColumnClick);
      this.listViewTrigger.SelectedIndexChanged += new System.EventHandler(this.ListViewTrigger_SelectedIndexChanged);
      this.listViewTrigger.DoubleClick += new System.EventHandler(this.ListViewTrigger_DoubleClick);
      this.listViewTrigger.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListViewTrigger_KeyDown);
      // 
      // columnHeaderTriggerTrigger
      // 
      this.columnHeaderTriggerTrigger.Text = "Trigger";
      this.columnHeaderTriggerTrigger.Width = 100;
      // 
      // columnHeaderTriggerDetails
      // 
      this.columnHeaderTriggerDetails.Text = "Details";
      this.columnHeaderTriggerDetails.Width = 250;
      // 
      // columnHeaderTriggerStatus
      // 
      this.columnHeaderTriggerStatus.Text = "Status";
      this.columnHeaderTriggerStatus.Width = 80;
      // 
      // buttonRemoveTrigger
      // 
      this.buttonRemoveTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonRemoveTrigger.Image = global::ValneVex.Properties.Resources.Remove;
      this.buttonRemoveTrigger.Location = new System.Drawing.Point(626, 35);
      this.buttonRemoveTrigger.Name = "buttonRemoveTrigger";
      this.buttonRemoveTrigger.Size = new System.Drawing.Size(90, 23);
      this.buttonRemoveTrigger.TabIndex = 9;
      this.buttonRemoveTrigger.Text = "Remove";
      this.buttonRemoveTrigger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonRemoveTrigger.UseVisualStyleBackColor = true;
      this.buttonRemoveTrigger.Click += new System.EventHandler(this.ButtonRemoveTrigger_Click);
      // 
      // buttonAddTrigger
      // 
      this.buttonAddTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonAddTrigger.Image = global::ValneVex.Properties.Resources.Add;
      this.buttonAddTrigger.Location = new System.Drawing.Point(626, 6);
      this.buttonAddTrigger.Name = "buttonAddTrigger";
      this.buttonAddTrigger.Size = new System.Drawing.Size(90, 23);
      this.buttonAddTrigger.TabIndex = 8;
      this.buttonAddTrigger.Text = "Add";
      this.buttonAddTrigger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonAddTrigger.UseVisualStyleBackColor = true;
      this.buttonAddTrigger.Click += new System.EventHandler(this.ButtonAddTrigger_Click);
      // 
      // tabPageLog
      // 
      this.tabPageLog.Controls.Add(this.listViewLog);
      this.tabPageLog.Location = new System.Drawing.Point(4, 22);
      this.tabPageLog.Name = "tabPageLog";
      this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageLog.Size = new System.Drawing.Size(724, 149);
      this.tabPageLog.TabIndex = 2;
      this.tabPageLog.Text = "Log";
      this.tabPageLog.UseVisualStyleBackColor = true;
      // 
      // listViewLog
      // 
      this.listViewLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDateTime,
            this.columnHeaderResult,
            this.columnHeaderMessage});
      this.listViewLog.FullRowSelect = true;
      this.listViewLog.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.listViewLog.HideSelection = false;
      this.listViewLog.Location = new System.Drawing.Point(6, 6);
      this.listViewLog.MultiSelect = false;
      this.listViewLog.Name = "listViewLog";
      this.listViewLog.Size = new System.Drawing.Size(684, 137);
      this.listViewLog.TabIndex = 11;
      this.listViewLog.UseCompatibleStateImageBehavior = false;
      this.listViewLog.View = System.Windows.Forms.View.Details;
      // 
      // columnHeaderDateTime
      // 
      this.columnHeaderDateTime.Text = "Datetime";
      this.columnHeaderDateTime.Width = 150;
      // 
      // columnHeaderResult
      // 
      this.columnHeaderResult.Text = "Result";
      this.columnHeaderResult.Width = 150;
      // 
      // columnHeaderMessage
      // 
      this.columnHeaderMessage.Text = "Message";
      this.columnHeaderMessage.Width = 350;
      // 
      // buttonDuplicateTask
      // 
      this.buttonDuplicateTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonDuplicateTask.Image = global::ValneVex.Properties.Resources.Copy;
      this.buttonDuplicateTask.Location = new System.Drawing.Point(744, 90);
      this.buttonDuplicateTask.Name = "buttonDuplicateTask";
      this.buttonDuplicateTask.Size = new System.Drawing.Size(90, 23);
      this.buttonDuplicateTask.TabIndex = 7;
      this.buttonDuplicateTask.Text = "Duplicate";
      this.buttonDuplicateTask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonDuplicateTask.UseVisualStyleBackColor = true;
      this.buttonDuplicateTask.Click += new System.EventHandler(this.ButtonDuplicateTask_Click);
      // 
      // buttonRemoveTask
      // 
      this.buttonRemoveTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonRemoveTask.Image = global::ValneVex.Properties.Resources.Remove;
      this.buttonRemoveTask.Location = new System.Drawing.Point(745, 61);
      this.buttonRemoveTask.Name = "buttonRemoveTask";
      this.buttonRemoveTask.Size = new System.Drawing.Size(90, 23);
      this.buttonRemoveTask.TabIndex = 5;
      this.buttonRemoveTask.Text = "Remove";
      this.buttonRemoveTask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonRemoveTask.UseVisualStyleBackColor = true;
      this.buttonRemoveTask.Click += new System.EventHandler(this.ButtonRemoveTask_Click);
      // 
      // buttonAddTask
      // 
      this.buttonAddTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonAddTask.Image = global::ValneVex.Properties.Resources.Add;
      this.buttonAddTask.Location = new System.Drawing.Point(745, 32);
      this.buttonAddTask.Name = "buttonAddTask";
      this.buttonAddTask.Size = new System.Drawing.Size(90, 23);
      this.buttonAddTask.TabIndex = 4;
      this.buttonAddTask.Text = "Add";
      this.buttonAddTask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonAddTask.UseVisualStyleBackColor = true;
      this.buttonAddTask.Click += new System.EventHandler(this.ButtonAddTask_Click);
      // 
      // buttonCloseScheduler
      // 
      this.buttonCloseScheduler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonCloseScheduler.Image = global::ValneVex.Properties.Resources.Close;
      this.buttonCloseScheduler.Location = new System.Drawing.Point(663, 422);
      this.buttonCloseScheduler.Name = "buttonCloseScheduler";
      this.buttonCloseScheduler.Size = new System.Drawing.Size(171, 33);
      this.buttonCloseScheduler.TabIndex = 1;
      this.buttonCloseScheduler.Text = "Close Scheduler";
      this.buttonCloseScheduler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.buttonCloseScheduler.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonCloseScheduler.UseVisualStyleBackColor = true;
      this.buttonCloseScheduler.Click += new System.EventHandler(this.ButtonCloseScheduler_Click);
      // 
      // labelUTC
      // 
      this.labelUTC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelUTC.Location = new System.Drawing.Point(493, 16);
      this.labelUTC.Name = "labelUTC";
      this.labelUTC.Size = new System.Drawing.Size(246, 13);
      this.labelUTC.TabIndex = 8;
      this.labelUTC.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // SchedulerPage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelUTC);
      this.Controls.Add(this.buttonDuplicateTask);
      this.Controls.Add(this.tabControlMain);
      this.Controls.Add(this.buttonRemoveTask);
      this.Controls.Add(this.buttonAddTask);
      this.Controls.Add(this.listViewTasks);
      this.Controls.Add(this.labelTasks);
      this.Controls.Add(this.buttonCloseScheduler);
      this.Name = "SchedulerPage";
      this.Size = new System.Drawing.Size(848, 473);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageGeneral.ResumeLayout(false);
      this.tabPageGeneral.PerformLayout();
      this.tabPageActions.ResumeLayout(false);
      this.tabPageTrigger.ResumeLayout(false);
      this.tabPageLog.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion 
    #endregion
  }
}
