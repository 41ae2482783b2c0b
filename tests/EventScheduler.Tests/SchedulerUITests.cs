/*
 * Drives the scheduler dialog end to end from xUnit. Every test hands its work to one background
 * STA thread, so dialogs of different tests run one after another on the same thread. Drive opens
 * the dialog through ShowSchedules and runs the next step on each Application.Idle of that thread.
 * Meanwhile the test thread waits up to a minute and then rethrows the first failure. Steps click
 * and fill controls, close the boxes and settings dialogs their clicks open, and check the list,
 * the schedules looked up by name and the files that the actions write.
 */
using ELSARIA.EasyList.General.Components.UI;
using ELSARIA.EasyList.General.Helpers.EventScheduler;
using SchedulerExample;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Linq;
using Xunit;

namespace EventScheduler.Tests {
    /// <summary>
    /// Drives the dialog as a user would, opened through SchedulerUI.ShowSchedules() with the example's actions,
    /// on the one thread that owns it
    /// </summary>
    public class SchedulerUITests {

        /// <summary>
        /// Work for the UI thread: each Drive adds one item, and the consumer runs the items in
        /// order, never two at once.
        /// </summary>
        private static readonly BlockingCollection<Action> s_work = new BlockingCollection<Action>();
        private static readonly string s_temp = Path.GetTempPath();

        /// <summary>
        /// Runs once before any test, so the actions are registered and the UI thread exists before
        /// the first Drive queues work.
        /// </summary>
        static SchedulerUITests() {
            Program.RegisterActions();
            // Nothing calls CompleteAdding, so this loop never ends; between tests the thread
            // blocks waiting for the next item.
            var thread = new Thread(() => { foreach (Action work in s_work.GetConsumingEnumerable()) work(); });
            // Windows Forms expects its UI thread in a single-threaded apartment, and the
            // apartment must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive after the run.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Opens the dialog and runs one step each time the message loop of the dialog open then is idle; closes it after the last
        /// </summary>
        private static void Drive(params Action<SchedulerUI>[] steps) {
            Exception error = null;
            var done = new ManualResetEventSlim();
            // Closing the dialog is always the last step, so ShowSchedules returns and done is set
            // even when a test closes nothing itself.
            var queue = new Queue<Action<SchedulerUI>>(steps.Concat(new Action<SchedulerUI>[] { ui => ui.Close() }));
            // Counts the steps now executing; it stays above zero while a step waits inside the
            // modal loop of a box it opened.
            int running = 0;
            // Nested modal loops also raise Idle, so a step can run while an earlier step is still
            // inside its click. Example: a step clicks Update and a message box opens; running is
            // 1 and two forms are open, so the next step runs inside that box's loop and can close
            // it.
            EventHandler idle = (sender, e) => {
                SchedulerUI ui = Application.OpenForms.OfType<SchedulerUI>().FirstOrDefault();
                // a running step holds one open form beside the dialog: its message box or settings dialog
                if (ui == null || queue.Count == 0 || Application.OpenForms.Count != running + 1)
                    return;
                try {
                    running++;
                    queue.Dequeue()(ui);
                }
                catch (Exception ex) {
                    // On failure the remaining steps are dropped and every form is closed from the
                    // newest back, so open boxes end before the dialog and ShowSchedules returns.
                    error = error ?? ex;
                    queue.Clear();
                    foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        form.Close();
                }
                finally {
                    running--;
                }
                // An empty posted call gives the loop a message to handle, after which it goes
                // idle again and raises Idle for the next step.
                ui.BeginInvoke(new Action(() => { }));
            };
            // The dialog runs inside ShowSchedules; done is set once that returns, whether it
            // ended normally or threw.
            s_work.Add(() => {
                // Idle is raised per thread, so the handler is added on the thread whose loop runs
                // the dialog.
                Application.Idle += idle;
                try {
                    SchedulerUI.ShowSchedules();
                }
                finally {
                    // Removing the handler keeps a later test's dialog from being driven by this
                    // test's steps.
                    Application.Idle -= idle;
                    done.Set();
                }
            });
            // After a timeout the UI thread may still be held by this dialog, and later tests
            // queue behind it.
            Assert.True(done.Wait(TimeSpan.FromMinutes(1)), "the dialog did not close");
            // The error is rethrown with its original stack trace, so xUnit reports the assertion
            // that failed inside the step.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Opens the details pane for a new task, sets name and type, and saves. The type indexes
        /// seen in these tests are 1 for regular intervals, 2 daily, 3 weekly and 4 monthly.
        /// </summary>
        private static void AddTask(SchedulerUI ui, string name, int type) {
            ui.InsertToolStripMenuItem.PerformClick();
            ui.txtName.Text = name;
            ui.cmbType.SelectedIndex = type;
            ui.btnUpdate.PerformClick();
        }

        /// <summary>
        /// Leaves selected only the items whose text equals the name, so a null name clears the
        /// selection. Returns that item or null, and throws if two items share the name.
        /// </summary>
        private static ListViewItem Select(SchedulerUI ui, string name) {
            foreach (ListViewItem item in ui.lstTasks.Items)
                item.Selected = item.Text == name;
            return ui.lstTasks.SelectedItems.Cast<ListViewItem>().SingleOrDefault();
        }

        /// <summary>
        /// Closes the message box open now and returns its text (Mono's MessageBox keeps it in msgbox_text)
        /// </summary>
        private static string CloseMessageBox() {
            // The last open form is taken to be the box opened by the previous step; its field is
            // still read after Close.
            Form box = Application.OpenForms.Cast<Form>().Last();
            box.Close();
            // Only Mono's message box form has this private field; elsewhere the lookup gives null
            // and the step throws.
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        [Fact]
        public void NewTaskIsListedWithItsTypeAndNextRun() {
            Drive(ui => AddTask(ui, "Listed", 2),
                ui => {
                    ListViewItem item = Select(ui, "Listed");
                    Schedule sc = Scheduler.GetSchedule("Listed");
                    Assert.True(ui.panelTasks.Visible);
                    Assert.Equal("Daily", item.SubItems[1].Text);
                    Assert.Equal("", item.SubItems[2].Text);
                    Assert.Equal(sc.StartTime, sc.NextInvokeTime);
                    Assert.Equal(sc.NextInvokeTime.ToString("dd/MM/yy HH:mm:ss"), item.SubItems[3].Text);
                });
        }

        [Fact]
        public void EmptyOrHeldNameIsRefusedAndCancelGoesBack() {
            // A blank name opens a message box inside the Update click, so the next step runs
            // within that box's loop and closes it.
            Drive(ui => AddTask(ui, "  ", 0),
                ui => Assert.Equal("Please insert a valid name for the task!", CloseMessageBox()),
                ui => Assert.True(ui.panelTask.Visible),
                ui => AddTask(ui, "Twice", 0),
                ui => AddTask(ui, "Twice", 0),
                ui => Assert.Equal("A task named 'Twice' already exists!", CloseMessageBox()),
                ui => {
                    Assert.Single(ui.lstTasks.Items.Cast<ListViewItem>(), i => i.Text == "Twice");
                    ui.btnBack.PerformClick();
                    Assert.True(ui.panelTasks.Visible);
                    Assert.False(ui.panelTask.Visible);
                });
        }

        [Fact]
        public void ScheduleTypeEnablesItsFields() {
            Drive(ui => ui.InsertToolStripMenuItem.PerformClick(),
                ui => {
                    // Going from 4 down to 0 checks that fields are switched off as well as on.
                    // Only types 1 and 2 enable the day list, and only type 1 enables the
                    // valid-from time and shows the interval.
                    for (int type = 4; type >= 0; type--) {
                        ui.cmbType.SelectedIndex = type;
                        Assert.Equal(type == 1 || type == 2, ui.chklstSelectedDays.Enabled);
                        Assert.Equal(type == 1, ui.dtBeginValidTime.Enabled);
                        Assert.Equal(type == 1, ui.dtInterval.Visible);
                    }
                    // Mono raises ValueChanged when the time changes, not when the check box does
                    ui.dtBeginValidTime.Checked = false;
                    // The end time is enabled only while the begin time is checked; the added
                    // minute makes each check change take effect.
                    ui.dtBeginValidTime.Value = ui.dtBeginValidTime.Value.AddMinutes(1);
                    Assert.False(ui.dtEndValidTime.Enabled);
                    ui.dtBeginValidTime.Checked = true;
                    ui.dtBeginValidTime.Value = ui.dtBeginValidTime.Value.AddMinutes(1);
                    Assert.True(ui.dtEndValidTime.Enabled);
                    ui.btnBack.PerformClick();
                });
        }

        [Fact]
        public void EditKeepsLastRunAndNeedsASelection() {
            // The task is run before it is edited, so its last run is already set when the switch
            // to weekly (index 3) is checked for keeping it.
            Drive(ui => AddTask(ui, "Edited", 0),
                ui => { Select(ui, "Edited"); ui.ExecuteTaskToolStripMenuItem.PerformClick(); },
                ui => { Select(ui, "Edited"); ui.ShowToolStripMenuItem.PerformClick(); },
                ui => {
                    Assert.Equal("Edited", ui.txtName.Text);
                    ui.cmbType.SelectedIndex = 3;
                    ui.btnUpdate.PerformClick();
                },
                ui => {
                    Schedule sc = Scheduler.GetSchedule("Edited");
                    ListViewItem item = Select(ui, "Edited");
                    Assert.IsType<WeeklySchedule>(sc);
                    Assert.NotEqual(new DateTime(), sc.LastInvokeTime);
                    Assert.Equal(sc.LastInvokeTime.ToString("dd/MM/yy HH:mm:ss"), item.SubItems[2].Text);
                    // With nothing selected, Show reports that no schedule was found instead of
                    // opening the pane.
                    Select(ui, null);
                    ui.ShowToolStripMenuItem.PerformClick();
                },
                ui => Assert.Equal("Schedule not found !", CloseMessageBox()),
                // an edit that fails keeps the task: "At regular intervals", then a name already held
                ui => AddTask(ui, "Held", 0),
                ui => { Select(ui, "Edited"); ui.ShowToolStripMenuItem.PerformClick(); ui.cmbType.SelectedIndex = 1; ui.btnUpdate.PerformClick(); },
                ui => Assert.Equal("Schedules at regular intervals are not supported!", CloseMessageBox()),
                ui => { ui.cmbType.SelectedIndex = 0; ui.txtName.Text = "Held"; ui.btnUpdate.PerformClick(); },
                ui => Assert.Equal("A task named 'Held' already exists!", CloseMessageBox()),
                ui => {
                    // Both refused edits left the weekly schedule and its list item in place.
                    Assert.IsType<WeeklySchedule>(Scheduler.GetSchedule("Edited"));
                    Assert.NotNull(Select(ui, "Edited"));
                });
        }

        [Fact]
        public void ExecuteRunsActionThenPostActionAndUpdatesLastRun() {
            // The files are deleted first, so the checks below prove that this run wrote them.
            string note = Path.Combine(s_temp, "scheduler-note.txt"), log = Path.Combine(s_temp, "scheduler-log.txt");
            File.Delete(note);
            File.Delete(log);
            Drive(ui => AddTask(ui, "Executed", 2),
                ui => { Select(ui, "Executed"); ui.ExecuteTaskToolStripMenuItem.PerformClick(); },
                ui => {
                    ListViewItem item = Select(ui, "Executed");
                    Schedule sc = Scheduler.GetSchedule("Executed");
                    Assert.Equal("Written by the scheduler", File.ReadAllText(note));
                    Assert.StartsWith("Task run at ", File.ReadAllText(log));
                    Assert.Equal(sc.LastInvokeTime.ToString("dd/MM/yy HH:mm:ss"), item.SubItems[2].Text);
                    Assert.Equal(sc.NextInvokeTime.ToString("dd/MM/yy HH:mm:ss"), item.SubItems[3].Text);
                });
        }

        [Fact]
        public void DeleteRemovesTheTask() {
            Drive(ui => AddTask(ui, "Deleted", 0),
                ui => { Select(ui, "Deleted"); ui.DeleteToolStripMenuItem.PerformClick(); },
                ui => {
                    Assert.Null(Scheduler.GetSchedule("Deleted"));
                    Assert.Null(Select(ui, "Deleted"));
                });
        }

        [Fact]
        public void SettingsOkKeepsTheValueThatTheTaskRunsWith() {
            string note = Path.Combine(s_temp, "scheduler-note.txt");
            // OK on the first settings dialog keeps the edited text and Cancel on the second drops
            // its edit. Running the task then shows which value it used.
            Drive(ui => ui.InsertToolStripMenuItem.PerformClick(),
                ui => ui.btnParameters.PerformClick(),
                ui => CloseSettings(true, "Text", "Edited in the grid"),
                ui => ui.btnParameters.PerformClick(),
                ui => CloseSettings(false, "Text", "Cancelled"),
                ui => { ui.txtName.Text = "Configured"; ui.btnUpdate.PerformClick(); },
                ui => { Select(ui, "Configured"); ui.ExecuteTaskToolStripMenuItem.PerformClick(); },
                ui => Assert.Equal("Edited in the grid", File.ReadAllText(note)));
        }

        [Fact]
        public void EachParameterTypeGetsItsEditorOrMask() {
            Drive(ui => ui.InsertToolStripMenuItem.PerformClick(),
                ui => ui.btnParameters.PerformClick(),
                ui => {
                    PropertyDescriptorCollection properties = CloseSettings(false);
                    Assert.Equal("Write a note settings", properties["Text"].Category);
                    // The file name parameter gets no editor of its own, unlike the log file
                    // below, which gets the file browser.
                    Assert.Null(properties["File name"].GetEditor(typeof(UITypeEditor)));
                    Assert.IsAssignableFrom<FolderNameEditor>(properties["Folder"].GetEditor(typeof(UITypeEditor)));
                    Assert.IsType<MultilineStringEditor>(properties["Text"].GetEditor(typeof(UITypeEditor)));
                },
                ui => ui.btnPostActionParameter.PerformClick(),
                ui => {
                    PropertyDescriptorCollection properties = CloseSettings(false);
                    Assert.IsAssignableFrom<FileNameEditor>(properties["Log file"].GetEditor(typeof(UITypeEditor)));
                    Assert.True(properties["Signing key"].Attributes.OfType<PasswordPropertyTextAttribute>().Single().Password);
                    Assert.False(properties["Log file"].Attributes.OfType<PasswordPropertyTextAttribute>().Single().Password);
                    ui.cmbPostAction.SelectedIndex = 1;
                    Assert.False(ui.btnPostActionParameter.Enabled);
                    ui.btnBack.PerformClick();
                });
        }

        /// <summary>
        /// Edits a parameter in the open settings dialog as its grid does, closes it with OK or Cancel,
        /// and returns the properties that the grid showed
        /// </summary>
        private static PropertyDescriptorCollection CloseSettings(bool ok, string name = null, object value = null) {
            // Single fails unless exactly one settings dialog is open: the one the previous step
            // opened.
            ActionParameterUI settings = Application.OpenForms.OfType<ActionParameterUI>().Single();
            object edited = settings.Properties.SelectedObject;
            // The properties come from the same descriptor the grid uses, so a value set here is
            // what the grid would store. An unknown name gives null and throws on the next line.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(edited);
            if (name != null)
                properties[name].SetValue(edited, value);
            (ok ? settings.OK_Button : settings.Cancel_Button).PerformClick();
            return properties;
        }

        [Fact]
        public void CloseWritesTheTasksToXml() {
            string xml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schedules.xml");
            File.Delete(xml);
            // OK closes the dialog itself, so the queued Close never runs: the idle handler finds
            // no dialog open.
            Drive(ui => AddTask(ui, "Saved", 4), ui => ui.OK_Button.PerformClick());
            XElement saved = XElement.Load(xml).Elements("Schedule").Single(e => (string)e.Attribute("Name") == "Saved");
            Assert.Equal("Monthly", (string)saved.Attribute("Type"));
            Assert.Equal("Write a note", (string)saved.Element("Action").Attribute("Text"));
            Assert.Equal(new[] { "Folder", "File name", "Text" }, saved.Element("Action").Elements().Select(p => (string)p.Attribute("Name")));
            Assert.Equal("PasswordActionParameter", (string)saved.Element("PostAction").Elements().Last().Attribute("Type"));
        }

        [Fact]
        public void TaskRunsByItselfOnceItsTimeComes() {
            string done = Path.Combine(s_temp, "scheduler-done.txt");
            File.Delete(done);
            Drive(ui => {
                    ui.InsertToolStripMenuItem.PerformClick();
                    ui.txtName.Text = "Due";
                    // A start of now makes the task due at once, so the scheduler is left to run
                    // it by itself.
                    ui.dtStartTime.Value = DateTime.Now;
                    ui.cmbPostAction.SelectedIndex = 1;
                    // The next step pumps messages for up to five seconds until the last-run
                    // column fills. DoEvents raises Idle too, but with a step running and only the
                    // dialog open no other step starts.
                    ui.btnUpdate.PerformClick();
                },
                ui => Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return Select(ui, "Due").SubItems[2].Text != ""; }, 5000)),
                ui => {
                    Schedule sc = Scheduler.GetSchedule("Due");
                    DateTime lastRun = sc.LastInvokeTime;
                    Assert.True(File.Exists(done));
                    Assert.Equal(lastRun.ToString("dd/MM/yy HH:mm:ss"), Select(ui, "Due").SubItems[2].Text);
                    // The last run is still unchanged after 1.5 seconds more, which shows the task
                    // did not run again.
                    Thread.Sleep(1500);
                    Assert.Equal(lastRun, sc.LastInvokeTime);
                });
        }

        [Fact]
        public void DraggingThePanelsAndTitlesRunsThroughUser32() {
            Drive(ui => {
                // Reads the private key under which this Windows Forms implementation keeps
                // MouseDown handlers, then each control's handler list. Each handler is called
                // with a left press at (5, 5), and the test passes when all five controls have one
                // and none throws.
                object mouseDown = typeof(Control).GetField("MouseDownEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                foreach (Control c in new Control[] { ui.panelTasks, ui.lblTitleListPane, ui.panelTask, ui.TableLayoutPanel, ui.lblTitleDetailsPane }) {
                    var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
                    var handler = (MouseEventHandler)events[mouseDown];
                    Assert.NotNull(handler);
                    handler(c, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                }
            });
        }
    }
}
