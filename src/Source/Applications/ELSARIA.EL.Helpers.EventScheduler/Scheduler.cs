/*
 * Keeps the process-wide list of schedules behind a lock and drives them with a one-shot timer
 * that re-arms itself each second. Each tick copies the due schedules under the lock, then runs
 * them, restamps their times and raises EventInvoked outside it. Adding and removing raise
 * EventCreated and EventDeleted the same way, after the lock is released. Schedules refer to
 * actions by index into Actions and PostActions, and SaveXml resolves those indexes to write each
 * action's text and parameters.
 */
using ELSARIA.EasyList.General.Components;
using ELSARIA.EasyList.General.Enums;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace ELSARIA.EasyList.General.Helpers.EventScheduler {

    /// <summary>
    /// Tells that a schedule was created, deleted or run
    /// </summary>
    public delegate void SchedulerEventDelegate(SchedulerEventType type, string scheduleName);

    /// <summary>
    /// Keeps the schedules and runs each one by itself when its time comes
    /// </summary>
    public static class Scheduler {

        /// <summary>
        /// The actions that the host program registers before opening the dialog
        /// </summary>
        public static readonly List<IActionable> Actions = new List<IActionable>();

        /// <summary>
        /// The post actions that the host program registers before opening the dialog
        /// </summary>
        public static readonly List<IActionable> PostActions = new List<IActionable>();

        public static event SchedulerEventDelegate OnSchedulerEvent;

        /// <summary>
        /// Sits in the program's base directory; each SaveXml replaces its content.
        /// </summary>
        private static readonly string m_xml_file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schedules.xml");
        private static readonly List<Schedule> m_schedules = new List<Schedule>();
        /// <summary>
        /// An Infinite period makes the timer fire once, and OnTimer re-arms it only after
        /// finishing, so ticks never overlap. It starts when the class's static fields are
        /// initialized.
        /// </summary>
        private static readonly Timer m_timer = new Timer(OnTimer, null, 1000, Timeout.Infinite);

        /// <summary>
        /// Adds a schedule and sets its next run time; a name already held is refused
        /// </summary>
        public static void AddSchedule(Schedule schedule, bool raiseEvent) {
            lock (m_schedules) {
                // GetSchedule takes the same lock, which this thread already holds, so the nested
                // lock goes through. Names are compared exactly, so names that differ only in case
                // are both accepted.
                if (GetSchedule(schedule.Name) != null)
                    throw new ArgumentException("A task named '" + schedule.Name + "' already exists!");
                // Computed before the add, so the timer only ever sees the schedule with its next
                // time set.
                schedule.CalculateNextInvokeTime(false);
                m_schedules.Add(schedule);
            }
            // Raised after the lock is released, like every event of this class.
            if (raiseEvent)
                RaiseEvent(SchedulerEventType.EventCreated, schedule.Name);
        }

        public static void RemoveSchedule(string name) {
            lock (m_schedules) {
                // Removes every match, possibly none; EventDeleted is raised even when nothing was
                // removed.
                m_schedules.RemoveAll(s => s.Name == name);
            }
            RaiseEvent(SchedulerEventType.EventDeleted, name);
        }

        /// <summary>
        /// The schedule of that name, or null
        /// </summary>
        public static Schedule GetSchedule(string name) {
            lock (m_schedules) {
                return m_schedules.FirstOrDefault(s => s.Name == name);
            }
        }

        /// <summary>
        /// Writes every schedule to Schedules.xml beside the program
        /// </summary>
        public static void SaveXml() {
            lock (m_schedules) {
                // Each Action and PostAction must be a valid index into its list, else the indexer
                // throws and nothing is written. WeekDays becomes the set days' names joined by
                // commas, such as Monday,Friday, or empty when none is set.
                new XElement("Schedules", m_schedules.Select(s => new XElement("Schedule",
                    new XAttribute("Name", s.Name),
                    new XAttribute("Type", s.Type),
                    new XAttribute("StartTime", s.StartTime),
                    new XAttribute("BeginValidTime", s.BeginValidTime),
                    new XAttribute("EndValidTime", s.EndValidTime),
                    new XAttribute("LastInvokeTime", s.LastInvokeTime),
                    new XAttribute("NextInvokeTime", s.NextInvokeTime),
                    new XAttribute("WeekDays", string.Join(",", Enumerable.Range(0, 7).Where(i => s.WeekDays[i]).Select(i => (DayOfWeek)i))),
                    ActionXml("Action", Actions[s.Action], s.ActionParameters),
                    ActionXml("PostAction", PostActions[s.PostAction], s.PostActionParameters)))).Save(m_xml_file);
            }
        }

        private static XElement ActionXml(string name, IActionable action, ActionParameter[] parameters) {
            return new XElement(name, new XAttribute("Text", action.ActionText),
                (parameters ?? new ActionParameter[0]).Select(p => new XElement("Parameter",
                    new XAttribute("Name", p.Name), new XAttribute("Type", p.Type), new XAttribute("Value", p.Value ?? ""))));
        }

        private static void RaiseEvent(SchedulerEventType type, string name) {
            OnSchedulerEvent?.Invoke(type, name);
        }

        /// <summary>
        /// Runs each schedule whose time has come and that has not run since, every second
        /// </summary>
        private static void OnTimer(object state) {
            // Taken once, so every schedule in this tick is judged against the same instant.
            System.DateTime now = System.DateTime.Now;
            Schedule[] due;
            lock (m_schedules) {
                // Due means the next time has passed and the task has not run since that time was
                // computed. A daily task at 09:00 becomes due on the first tick after 09:00; after
                // the run, LastInvokeTime is that instant and NextInvokeTime is 09:00 on the next
                // allowed day.
                due = m_schedules.Where(s => s.NextInvokeTime <= now && s.LastInvokeTime < s.NextInvokeTime).ToArray();
            }
            foreach (Schedule s in due) {
                // A failing action is only traced, so the remaining due schedules still run and
                // this one still gets its next time.
                try {
                    s.RunAction();
                }
                catch (Exception ex) {
                    Trace.WriteLine(s.Name + ": " + ex.Message);
                }
                s.CalculateNextInvokeTime(true);
                // Raised outside the lock. The dialog's handler waits on the UI thread through
                // Invoke and calls GetSchedule there, which would otherwise wait for a lock held
                // by this waiting thread.
                RaiseEvent(SchedulerEventType.EventInvoked, s.Name);
            }
            // Re-arming last leaves one second after the work ends, not a fixed rate.
            m_timer.Change(1000, Timeout.Infinite);
        }
    }
}
