/*
 * A modal dialog with two panels: the task list, kept in step with Scheduler events, and an editor
 * that builds one schedule. ShowSchedules reuses a single instance. Its constructor fills the day
 * list and the action lists from Scheduler.Actions and PostActions, so the host registers actions
 * before the first call. The editor holds parameter arrays for the chosen action and post action,
 * and LoadSettings edits them in place. OnUpdateSchedule turns the fields into a Schedule
 * subclass, wires its events to the chosen actions and adds it, and the resulting EventCreated
 * adds its row. Events from the timer's thread reach the form through Invoke.
 */
using ELSARIA.EasyList.General.Components.UI;
using ELSARIA.EasyList.General.Helpers.DateTime;
using System;
using ELSARIA.EasyList.General.Enums;
using ELSARIA.EasyList.General.Exceptions;
using System.Windows.Forms;
using ELSARIA.EasyList.General.Utils.DateTime;
using Microsoft.VisualBasic;
using ELSARIA.EasyList.General.Components;

namespace ELSARIA.EasyList.General.Helpers.EventScheduler {
    public partial class SchedulerUI : Form {

        /// <summary>
        /// WM_NCLBUTTONDOWN with HTCAPTION tells Windows the left button went down on the title
        /// bar, which starts a window move. The MouseDown handlers below use this to drag the form
        /// by its panels and labels.
        /// </summary>
        const int WM_NCLBUTTONDOWN = 161;
        const int HTCAPTION = 2;


        /// <summary>
        /// Releases the mouse capture the control took on button down, so the system's move can
        /// track the mouse.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public extern static bool ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public extern static int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Kept after closing: a form closed after ShowDialog is hidden, not disposed, so it can be
        /// shown again with its list intact.
        /// </summary>
        private static SchedulerUI singletonInstance = null;

        /// <summary>
        /// The schedule being edited; null means OK in the editor adds a new schedule instead of
        /// replacing one.
        /// </summary>
        private static Schedule SelectedSchedule;
        /// <summary>
        /// These arrays become the new schedule's own arrays. After a double-click they are that
        /// schedule's arrays, so settings edits write straight into them.
        /// </summary>
        protected ActionParameter[] m_action_parameters;
        protected ActionParameter[] m_postaction_parameters;

        /// <summary>
        /// Creates and/or displays the singleton instance of the schedules form.
        /// Singleton pattern
        /// </summary>
        public static void ShowSchedules() {

            if (singletonInstance == null) {
                singletonInstance = new SchedulerUI();
            }
            // ShowDialog throws on a form that is already visible, so the form is hidden first.
            singletonInstance.Visible = false;
            singletonInstance.ShowDialog();
        }

        private SchedulerUI()
        {
            // Load runs on the first showing and switches to the task list panel.
            this.Load += new System.EventHandler(SchedulerUI_Load);

            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            OnInit();

            // Scheduler also raises events on the timer's thread, and OnSchedulerEvent marshals
            // them. The full name picks the public delegate, because this class declares a private
            // one of the same name.
            Scheduler.OnSchedulerEvent += new ELSARIA.EasyList.General.Helpers.EventScheduler.SchedulerEventDelegate(OnSchedulerEvent);
            lstTasks.Items.Clear();
            chklstSelectedDays.Items.Clear();

            // Items 0 to 6 follow DayOfWeek with Sunday first, matching the indexes of
            // Schedule.WeekDays that the day copy methods use.
            for (int i = 0; i <= 6; i++) {
                chklstSelectedDays.Items.Add(((System.DayOfWeek)i).ToString());
                chklstSelectedDays.SetItemChecked(i, true);
            }

            //default action loaded
            cmbAction.Items.Clear();
            // Combo indexes equal list indexes, which is how a schedule's Action and PostAction
            // refer back to these lists.
            foreach (IActionable action in Scheduler.Actions) {
                cmbAction.Items.Add(action.ActionText);
            }

            cmbPostAction.Items.Clear();
            foreach (IActionable action in Scheduler.PostActions) {
                cmbPostAction.Items.Add(action.ActionText);
            }
        }

        /// <summary>
        /// Initializes the controls with default values
        /// </summary>
        private void OnInit() {
            try {

                this.txtName.Text = "";
                // The start defaults to five minutes from now, and the valid range defaults to the
                // whole of today, up to 23:59:59.
                this.dtStartTime.Value = System.DateTime.Now.AddMinutes(5);
                this.dtBeginValidTime.Value = System.DateTime.Today;
                this.dtEndValidTime.Value = System.DateTime.Today.AddSeconds(86399);
                this.dtBeginValidTime.Enabled = false;
                this.dtEndValidTime.Enabled = false;
                // Indexing the first entry throws when nothing is registered; the catch below then
                // shows the error in a message box.
                m_action_parameters = Scheduler.Actions[0].ActionParameters;
                m_postaction_parameters = Scheduler.PostActions[0].ActionParameters;
                this.chklstSelectedDays.Enabled = false;

                //add a start time for 60 days because the DateTimePicker has not a 'datetime infinity' just a MinDate and MaxDate choice
                dtStartTime.MaxDate = Microsoft.VisualBasic.DateAndTime.Now.Date.AddDays(59);

                // Index 0 of the type list is RunOnce, the first ScheduleType.
                if (cmbType.Items.Count > 0)
                    cmbType.SelectedIndex = 0;
                if (cmbAction.Items.Count > 0)
                    cmbAction.SelectedIndex = 0;
                if (cmbPostAction.Items.Count > 0)
                    cmbPostAction.SelectedIndex = 0;

                SelectedSchedule = null;

            }
            catch (Exception ex) {
                Interaction.MsgBox(ex.Message + "\r\n" + ex.StackTrace, MsgBoxStyle.Critical);
            }
        }

        /// <summary>
        /// Runs on the UI thread. Rows hold name, type, last run and next run, so columns 2 and 3
        /// are the times that EventInvoked rewrites.
        /// </summary>
        private void OnSchedulerEventHandler(SchedulerEventType type, string scheduleName) {
            switch (type) {
                case SchedulerEventType.EventCreated:

                    //add the event into the lstTasks
                    ListViewItem item = lstTasks.Items.Add(scheduleName);
                    Schedule sc = Scheduler.GetSchedule(scheduleName);
                    item.SubItems.Add(sc.Type.ToString());
                    // A default DateTime means the task never ran, so the cell is left empty.
                    if (sc.LastInvokeTime.CompareTo(new System.DateTime()) != 0)
                        item.SubItems.Add(sc.LastInvokeTime.ToString("dd/MM/yy HH:mm:ss"));
                    else
                        item.SubItems.Add("");
                    item.SubItems.Add(sc.NextInvokeTime.ToString("dd/MM/yy HH:mm:ss"));
                    // Also copies the new schedule's days into the editor's day list.
                    GetScheduleWeekDays(sc);
                    lstTasks.Refresh();

                    break;

                case SchedulerEventType.EventDeleted:

                    //remove the event from the lstTasks
                    int i = 0;
                    // Names are unique in the Scheduler, so the first matching row is the only
                    // one.
                    for (i = 0; i <= lstTasks.Items.Count - 1; i++) {
                        if (lstTasks.Items[i].Text == scheduleName) {
                            lstTasks.Items.RemoveAt(i);
                            break;
                        }
                    }
                    lstTasks.Refresh();

                    break;

                // i and sc come from earlier case sections. A switch block is one scope, and both
                // are assigned here before use.
                case SchedulerEventType.EventInvoked:

                    //update the event in the lstTasks with the new date and time
                    for (i = 0; i <= lstTasks.Items.Count - 1; i++) {
                        if (lstTasks.Items[i].Text == scheduleName) {
                            sc = Scheduler.GetSchedule(scheduleName);
                            lstTasks.Items[i].SubItems[2].Text = sc.LastInvokeTime.ToString("dd/MM/yy HH:mm:ss");
                            lstTasks.Items[i].SubItems[3].Text = sc.NextInvokeTime.ToString("dd/MM/yy HH:mm:ss");
                            break;
                        }
                    }
                    lstTasks.Refresh();

                    break;
            }
        }

        /// <summary>
        /// Handles the schedule event.
        /// </summary>
        public void OnSchedulerEvent(SchedulerEventType type, string scheduleName) {

            // Calling Invoke on a disposed form throws, so events that arrive after disposal are
            // dropped.
            if (this.Disposing | this.IsDisposed)
                return;

            if (this.InvokeRequired)
            {
                // Invoke waits until the UI thread has handled the event, so the timer thread
                // blocks until the row is updated.
                this.Invoke(new SchedulerEventDelegate(OnSchedulerEventHandler), type, scheduleName);
            }
            else
            {
                OnSchedulerEventHandler(type, scheduleName);
            }

        }

        /// <summary>
        /// Saves the xml settings and closes the form
        /// </summary>
        private void OnSettingsFormClose(object sender, EventArgs e) {
            Scheduler.SaveXml();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Shows the selected panel
        /// </summary>
        public void ShowPanel(Dna2.Forms.AlphaGradientPanel panel) {
            // Any panel other than panelTasks shows the editor and disables OK_Button. Returning
            // to the list drops the editor's parameter arrays, so an abandoned edit cannot carry
            // into the next one.
            if (object.ReferenceEquals(panel, this.panelTasks)) {
                OK_Button.Enabled = true;
                this.panelTasks.Visible = true;
                this.panelTask.Visible = false;
                m_action_parameters = null;
                m_postaction_parameters = null;
            }
            else {
                OK_Button.Enabled = false;
                this.panelTasks.Visible = false;
                this.panelTask.Visible = true;
            }
        }

        /// <summary>
        /// Resets the controls and open
        /// the task panel
        /// </summary>
        private void InsertToolStripMenuItem_Click(System.Object sender, System.EventArgs e) {
            // OnInit also clears SelectedSchedule, so the editor opened here adds a new task.
            OnInit();
            ShowPanel(this.panelTask);
        }

        private void btnBack_Click(object sender, EventArgs e) {
            ShowPanel(this.panelTasks);
        }

        private void SchedulerUI_Load(object sender, EventArgs e) {
            ShowPanel(this.panelTasks);
        }

        private void dtBeginValidTime_ValueChanged(object sender, EventArgs e) {
            // Checked is the picker's check box, so the end of the range can be edited only while
            // a begin is set.
            if (dtBeginValidTime.Checked) {
                dtEndValidTime.Enabled = true;
            }
            else {
                dtEndValidTime.Enabled = false;
            }
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e) {
            // The combo index is taken as a ScheduleType. Only Interval uses the valid range and
            // the interval picker; Daily enables the day list, whose days DailySchedule reads.
            switch ((ScheduleType)cmbType.SelectedIndex) {
                case ScheduleType.RunOnce:
                case ScheduleType.Weekly:
                case ScheduleType.Monthly:
                    this.chklstSelectedDays.Enabled = false;
                    this.dtBeginValidTime.Enabled = false;
                    this.dtEndValidTime.Enabled = false;
                    this.lblInterval.Visible = false;
                    this.dtInterval.Visible = false;
                    break;
                case ScheduleType.Interval:
                    this.chklstSelectedDays.Enabled = true;
                    this.dtBeginValidTime.Enabled = true;
                    this.dtEndValidTime.Enabled = true;
                    this.lblInterval.Visible = true;
                    this.dtInterval.Visible = true;
                    break;
                case ScheduleType.Daily:
                    this.chklstSelectedDays.Enabled = true;
                    this.dtBeginValidTime.Enabled = false;
                    this.dtEndValidTime.Enabled = false;
                    this.lblInterval.Visible = false;
                    this.dtInterval.Visible = false;
                    break;
            }
        }

        private void OnUpdateSchedule(object sender, EventArgs e) {

            // A blank or whitespace-only name is refused, but the name used below is the untrimmed
            // text.
            if (string.IsNullOrEmpty(this.txtName.Text.Trim())) {
                Interaction.MsgBox("Please insert a valid name for the task!", MsgBoxStyle.Critical, "Error");
                return;
            }

            Schedule edited = SelectedSchedule;
            try {

                Schedule sc = null;
                System.DateTime lastInvokeTime = new System.DateTime();

                // Editing removes the old schedule first, so reusing its name does not trip
                // AddSchedule's duplicate check; its last run is carried over to the replacement.
                if (SelectedSchedule != null) {
                    lastInvokeTime = SelectedSchedule.LastInvokeTime;
                    // RemoveSchedule raises EventDeleted, which removes the old row.
                    Scheduler.RemoveSchedule(SelectedSchedule.Name);
                    SelectedSchedule = null;
                }

                // Any index outside these cases leaves sc null, and the next assignment then
                // throws into the catch.
                switch ((ScheduleType)cmbType.SelectedIndex) {
                    case ScheduleType.RunOnce:
                        sc = new OneTimeSchedule(txtName.Text, dtStartTime.Value);
                        break;

                    case ScheduleType.Interval:
                        //not supported
                        throw new NotSupportedException("Schedules at regular intervals are not supported!");

                    case ScheduleType.Daily:
                        sc = new DailySchedule(txtName.Text, dtStartTime.Value);
                        break;

                    case ScheduleType.Weekly:
                        sc = new WeeklySchedule(txtName.Text, dtStartTime.Value);
                        break;

                    case ScheduleType.Monthly:
                        sc = new MonthlySchedule(txtName.Text, dtStartTime.Value);
                        break;
                }

                //sets the function to be called when the event occours
                sc.Action = cmbAction.SelectedIndex;
                // The schedule takes the editor's array itself. Showing the list panel drops the
                // editor's reference, so later editor changes do not reach this schedule.
                sc.ActionParameters = m_action_parameters;
                sc.PostAction = cmbPostAction.SelectedIndex;
                sc.PostActionParameters = m_postaction_parameters;
                // The registered instance's ActionRun becomes the handler. A SelectedIndex of -1
                // makes the list indexer throw into the catch.
                sc.OnRunAction += Scheduler.Actions[sc.Action].ActionRun;
                sc.OnRunPostAction += Scheduler.PostActions[sc.PostAction].ActionRun;
                // Must come before AddSchedule, which computes NextInvokeTime and, for a daily
                // schedule, reads WeekDays.
                SetScheduleWeekDays(ref sc);
                // Set before the timer can see the schedule. A one-time task that already ran
                // keeps a last run after its start, so the due check does not run it again.
                sc.LastInvokeTime = lastInvokeTime;
                // Raises EventCreated on this thread, and the handler above adds the row.
                Scheduler.AddSchedule(sc, true);

                ShowPanel(this.panelTasks);

            }
            catch (Exception ex) {
                //the edited schedule was removed before its replacement failed: put it back
                if (edited != null && Scheduler.GetSchedule(edited.Name) == null) {
                    // AddSchedule recomputes the old schedule's next time and raises EventCreated,
                    // which restores its row. A new name already used by another task makes
                    // AddSchedule throw, and that case also lands here.
                    Scheduler.AddSchedule(edited, true);
                    SelectedSchedule = edited;
                }
                MessageBox.Show(ex.Message);
            }

        }

        private void OnScheduleDblClk(object sender, EventArgs e) {
            if (lstTasks.SelectedItems.Count < 1) {
                SelectedSchedule = null;
                MessageBox.Show("Schedule not found !");
                return;
            }
            // Rows follow the Scheduler's list, so the selected row's name finds its schedule.
            Schedule sc = Scheduler.GetSchedule(lstTasks.SelectedItems[0].Text);
            txtName.Text = sc.Name;
            dtStartTime.Value = sc.StartTime;
            dtBeginValidTime.Checked = true;
            dtBeginValidTime.Value = sc.BeginValidTime;
            dtEndValidTime.Value = sc.EndValidTime;
            // Reverses the cast in cmbType_SelectedIndexChanged: a type's enum value is its row in
            // the list.
            cmbType.SelectedIndex = Convert.ToInt32(sc.Type);
            cmbAction.SelectedIndex = sc.Action;
            cmbPostAction.SelectedIndex = sc.PostAction;
            // Assigned after the combo indexes, so a selection handler that loads default
            // parameters cannot replace the schedule's own arrays.
            m_action_parameters = sc.ActionParameters;
            m_postaction_parameters = sc.PostActionParameters;
            GetScheduleWeekDays(sc);
            SelectedSchedule = sc;
            ShowPanel(this.panelTask);           
        }

        private void SetScheduleWeekDays(ref Schedule sc) {
            for (int i = 0; i <= 6; i++) {
                // Writes into the schedule's existing WeekDays array; item i matches DayOfWeek i.
                sc.WeekDays[i] = chklstSelectedDays.GetItemChecked(i);
            }
        }

        private void GetScheduleWeekDays(Schedule sc) {
            for (int i = 0; i <= 6; i++) {
                chklstSelectedDays.SetItemChecked(i, sc.WeekDays[i]);
            }
        }

        private void btnParameters_Click(object sender, EventArgs e) {        
            // Opens the settings form on the array the editor holds, so confirmed values land in
            // that array.
            LoadSettings(m_action_parameters,
                Scheduler.Actions[cmbAction.SelectedIndex].ActionText + " settings");
        }

        private void btnPostActionParameter_Click(object sender, EventArgs e) {
            // The button is enabled only when the post action has parameters, because LoadSettings
            // walks the array and needs it non-null.
            LoadSettings(m_postaction_parameters,
                Scheduler.PostActions[cmbPostAction.SelectedIndex].ActionText + " settings");
        }

        /// <summary>
        /// Grid rows are added in the array's order and copied back by the same index on OK, so the
        /// grid is cleared first to keep the two aligned. Cancel leaves every Value unchanged.
        /// Confirmed values are written into the existing objects, so every holder of the array
        /// sees them.
        /// </summary>
        private void LoadSettings(ActionParameter[] actions, string category) {
            ActionParameterUI parameterForm = new ActionParameterUI();

            Dna2.Forms.PropertyGridEx actionPropertyGrid = parameterForm.Properties;
            actionPropertyGrid.Item.Clear();
    
            foreach (ActionParameter ap in actions) {
                actionPropertyGrid.Item.Add(ap.Name, ap.Value, false, category, "", true);
                switch (ap.Type) {
                    case ActionParameterType.PasswordActionParameter:
                        // Count - 1 is the row just added.
                        actionPropertyGrid.Item[actionPropertyGrid.Item.Count - 1].IsPassword = true;
                        break;
                    case ActionParameterType.MultiLineActionParameter:
                        actionPropertyGrid.Item[actionPropertyGrid.Item.Count - 1].CustomEditor =
                            new System.ComponentModel.Design.MultilineStringEditor();
                        break;
                    case ActionParameterType.BrowseForFolderActionParameter:
                        actionPropertyGrid.Item[actionPropertyGrid.Item.Count - 1].UseFolderBrowser = true;
                        break;
                    case ActionParameterType.BrowseForFileActionParameter:
                        actionPropertyGrid.Item[actionPropertyGrid.Item.Count - 1].UseFileNameBrowser = true;
                        break;
                }
            }

            actionPropertyGrid.Refresh();

            if (parameterForm.ShowDialog(this) == DialogResult.OK) {
                // UBound of an empty array is -1, so nothing is copied.
                for (int i = 0; i <= Information.UBound(actions); i++) {
                    actions[i].Value = actionPropertyGrid.Item[i].Value;
                }
            }
        }

        private void cmbAction_SelectedIndexChanged(object sender, EventArgs e) {
            if (cmbAction.SelectedIndex!=-1) {
                // Reads the new action's parameters, which for FileAction are a fresh array of
                // defaults, so any values edited before the change are dropped. An index of -1,
                // meaning no selection, is skipped.
                m_action_parameters = Scheduler.Actions[cmbAction.SelectedIndex].ActionParameters;
            }
        }

        private void OnExecuteTask(object sender, EventArgs e) {
            if (lstTasks.SelectedItems.Count < 1) {
                MessageBox.Show("Schedule not found !");
                return;
            }
            ExecuteTask(Scheduler.GetSchedule(lstTasks.SelectedItems[0].Text));
        }

        private void OnDeleteTask(object sender, EventArgs e) {
            if (lstTasks.SelectedItems.Count < 1) {
                MessageBox.Show("Schedule not found !");
                return;
            }
            // The resulting EventDeleted removes the row.
            Scheduler.RemoveSchedule(lstTasks.SelectedItems[0].Text);
        }

        private delegate void ExecuteTaskDelegate(Schedule s);

        /// <summary>
        /// Hides the namespace's SchedulerEventDelegate inside this class; Invoke accepts any
        /// delegate, so this one serves for marshalling.
        /// </summary>
        private delegate void SchedulerEventDelegate(SchedulerEventType type, string scheduleName);

        private void ExecuteTask(object obj) {

            Schedule s = obj as Schedule;

            if (s!=null)
            {
                // When OnExecuteTask calls from the UI thread, the direct branch runs; Invoke
                // covers calls from other threads.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ExecuteTaskDelegate(ExecuteTaskHandler), s);
                }
                else
                    ExecuteTaskHandler(s);
            }

        }

        private void ExecuteTaskHandler(Schedule s) {
            try {
                this.Cursor = Cursors.WaitCursor;
                // Runs on the UI thread, which stays blocked until the action and post action
                // finish.
                s.RunAction();
                // Stamps the last run as now. A one-time task run here before its start keeps its
                // start as the next time, which is still after the last run, so the timer still
                // runs it when due.
                s.CalculateNextInvokeTime(true);
                // Updates the row directly, since no Scheduler event is raised for a run started
                // here.
                OnSchedulerEvent(SchedulerEventType.EventInvoked, s.Name);
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex) {
                // A failing action skips the restamp, so the row keeps its old times.
                this.Cursor = Cursors.Arrow;
                Interaction.MsgBox(ex.Message + "\r\n" + ex.StackTrace, MsgBoxStyle.OkOnly);
            }
        }

        /// <summary>
        /// A left-button drag on this panel moves the form, as on the other panels and titles
        /// below.
        /// </summary>
        private void panelTasks_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        private void panelTask_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        private void TableLayoutPanel_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        private void lblTitleListPane_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        private void lblTitleDetailsPane_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        private void cmbPostAction_SelectedIndexChanged(object sender, EventArgs e) {
            if (cmbPostAction.SelectedIndex != -1) {
                m_postaction_parameters = Scheduler.PostActions[cmbPostAction.SelectedIndex].ActionParameters;
                // A post action without parameters, such as one built with a null factory, leaves
                // this null and the button disabled.
                if (m_postaction_parameters == null) {
                    btnPostActionParameter.Enabled = false;
                }
                else {
                    btnPostActionParameter.Enabled = true;
                }
            }
        }


    }
}
