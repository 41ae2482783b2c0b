/*
 * Returns the first monthly repeat of the start time that is later than now, always adding whole
 * months to the start itself.
 */
using ELSARIA.EasyList.General.Enums;

namespace ELSARIA.EasyList.General.Helpers.EventScheduler {
    /// <summary>
    /// Runs on the start time's day of each month
    /// </summary>
    public class MonthlySchedule : Schedule {

        public MonthlySchedule(string name, System.DateTime startTime)
            : base(name, startTime, ScheduleType.Monthly) {
        }

        protected override System.DateTime GetNextInvokeTime(System.DateTime now) {
            int months = 0;
            // Counting from the start each time, a start on the 31st gives the end of February,
            // then the 31st again in March.
            while (StartTime.AddMonths(months) <= now)
                months++;
            return StartTime.AddMonths(months);
        }
    }
}
