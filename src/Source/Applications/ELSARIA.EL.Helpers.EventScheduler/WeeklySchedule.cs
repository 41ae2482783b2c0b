/*
 * Picks the first run after now that is a whole number of weeks after the start.
 */
using ELSARIA.EasyList.General.Enums;

namespace ELSARIA.EasyList.General.Helpers.EventScheduler {
    /// <summary>
    /// Runs every seven days from its start time
    /// </summary>
    public class WeeklySchedule : Schedule {

        public WeeklySchedule(string name, System.DateTime startTime)
            : base(name, startTime, ScheduleType.Weekly) {
        }

        protected override System.DateTime GetNextInvokeTime(System.DateTime now) {
            System.DateTime next = StartTime;
            // A start ten days back gives start plus 14 days, and a start still ahead is returned
            // unchanged.
            while (next <= now)
                next = next.AddDays(7);
            return next;
        }
    }
}
