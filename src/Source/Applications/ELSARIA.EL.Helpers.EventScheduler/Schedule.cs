/*
 * Holds one task's timing and its action wiring. Subclasses supply only GetNextInvokeTime;
 * CalculateNextInvokeTime stamps the last run and stores the result, which the Scheduler's timer
 * compares with now. The action and post action are reached through OnRunAction and
 * OnRunPostAction. The dialog subscribes the registered actions' ActionRun to these events, and
 * the stored parameter arrays are passed to it as they are.
 */
using ELSARIA.EasyList.General.Components;
using ELSARIA.EasyList.General.Enums;

namespace ELSARIA.EasyList.General.Helpers.EventScheduler {
    /// <summary>
    /// A task that runs an action, then a post action, at the times of its kind
    /// </summary>
    public abstract class Schedule {

        protected Schedule(string name, System.DateTime startTime, ScheduleType type) {
            Name = name;
            StartTime = startTime;
            Type = type;
            BeginValidTime = startTime.Date;
            // 86399 seconds is one day less a second, so the window runs from midnight to 23:59:59
            // on the start's date.
            EndValidTime = startTime.Date.AddSeconds(86399);
        }

        public string Name { get; }
        public ScheduleType Type { get; }
        public System.DateTime StartTime { get; }
        public System.DateTime BeginValidTime { get; }
        public System.DateTime EndValidTime { get; }
        /// <summary>
        /// Stays at the default, minimum DateTime until a run. The Scheduler runs a task only while
        /// this value is before NextInvokeTime, and the dialog shows a blank last run for the
        /// default.
        /// </summary>
        public System.DateTime LastInvokeTime { get; set; }
        public System.DateTime NextInvokeTime { get; private set; }

        /// <summary>
        /// The days on which the task may run, indexed by DayOfWeek
        /// </summary>
        public bool[] WeekDays { get; } = { true, true, true, true, true, true, true };

        /// <summary>
        /// Index of the action in Scheduler.Actions
        /// </summary>
        public int Action { get; set; }

        /// <summary>
        /// Index of the post action in Scheduler.PostActions
        /// </summary>
        public int PostAction { get; set; }

        public ActionParameter[] ActionParameters { get; set; }
        public ActionParameter[] PostActionParameters { get; set; }

        public event ActionRunDelegate OnRunAction;
        public event ActionRunDelegate OnRunPostAction;

        /// <summary>
        /// Runs the action, then the post action, each with its parameters
        /// </summary>
        public void RunAction() {
            // An exception from the action propagates, and the post action is then skipped; an
            // event with no subscriber is skipped.
            OnRunAction?.Invoke(ActionParameters);
            OnRunPostAction?.Invoke(PostActionParameters);
        }

        /// <summary>
        /// Sets the next run time; when the task has just run, its last run time becomes now
        /// </summary>
        public void CalculateNextInvokeTime(bool invoked) {
            // Read once, so the stamped last run and the base for the next time are the same
            // instant.
            System.DateTime now = System.DateTime.Now;
            if (invoked)
                LastInvokeTime = now;
            NextInvokeTime = GetNextInvokeTime(now);
        }

        /// <summary>
        /// The run time of this kind that follows the given time
        /// </summary>
        protected abstract System.DateTime GetNextInvokeTime(System.DateTime now);
    }
}
