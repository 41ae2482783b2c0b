/*
 * Checks, against the clock, the next run that each kind of schedule computes from a start in the
 * past. It also checks that a one-time run records its last run without moving its next run.
 */
using ELSARIA.EasyList.General.Helpers.EventScheduler;
using System;
using Xunit;

namespace EventScheduler.Tests {
    public class ScheduleTests {

        private static Schedule Calculated(Schedule schedule) {
            schedule.CalculateNextInvokeTime(false);
            return schedule;
        }

        [Fact]
        public void NextRunFollowsTheRuleOfEachKind() {
            DateTime now = DateTime.Now;

            Schedule once = Calculated(new OneTimeSchedule("once", now.AddDays(-10)));
            Assert.Equal(now.AddDays(-10), once.NextInvokeTime);
            once.CalculateNextInvokeTime(true);
            Assert.InRange(once.LastInvokeTime, now, DateTime.Now);
            Assert.Equal(now.AddDays(-10), once.NextInvokeTime);

            Schedule daily = new DailySchedule("daily", now.AddDays(-3).AddHours(1));
            // The start is three days back and an hour later in the day, so the next daily run is
            // today at that hour: now plus one hour.
            Assert.Equal(now.AddHours(1), Calculated(daily).NextInvokeTime);
            daily.WeekDays[(int)now.AddHours(1).DayOfWeek] = false;
            Assert.Equal(now.AddDays(1).AddHours(1), Calculated(daily).NextInvokeTime);

            // Ten days back plus 7 days is still past, and plus 14 days is now plus 4 days and an
            // hour.
            Assert.Equal(now.AddDays(4).AddHours(1), Calculated(new WeeklySchedule("weekly", now.AddDays(-10).AddHours(1))).NextInvokeTime);

            DateTime first = new DateTime(now.Year, now.Month, 1, 12, 0, 0);
            Schedule monthly = Calculated(new MonthlySchedule("monthly", first.AddMonths(-2)));
            Assert.Equal(first > now ? first : first.AddMonths(1), monthly.NextInvokeTime);
        }
    }
}
