/*
 * Steps forward in whole days from the start until it passes now, keeping the start's time of day,
 * then skips days whose WeekDays entry is off.
 */
using ELSARIA.EasyList.General.Enums;

namespace ELSARIA.EasyList.General.Helpers.EventScheduler {
    /// <summary>
    /// Runs at the start time's time of day, on the days set in WeekDays
    /// </summary>
    public class DailySchedule : Schedule {

        public DailySchedule(string name, System.DateTime startTime)
            : base(name, startTime, ScheduleType.Daily) {
        }

        protected override System.DateTime GetNextInvokeTime(System.DateTime now) {
            System.DateTime next = StartTime;
            while (next <= now)
                next = next.AddDays(1);
            // With no day set, seven steps pass and that date is returned anyway.
            for (int i = 0; i < 7 && !WeekDays[(int)next.DayOfWeek]; i++)
                next = next.AddDays(1);
            return next;
        }
    }
}
