/*
 * Always returns the start time. Once a run stamps a later LastInvokeTime, the Scheduler's due
 * check never selects this schedule again.
 */
using ELSARIA.EasyList.General.Enums;

namespace ELSARIA.EasyList.General.Helpers.EventScheduler {
    /// <summary>
    /// Runs once, at its start time
    /// </summary>
    public class OneTimeSchedule : Schedule {

        public OneTimeSchedule(string name, System.DateTime startTime)
            : base(name, startTime, ScheduleType.RunOnce) {
        }

        protected override System.DateTime GetNextInvokeTime(System.DateTime now) {
            return StartTime;
        }
    }
}
