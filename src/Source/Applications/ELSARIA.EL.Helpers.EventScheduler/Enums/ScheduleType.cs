/*
 * The dialog casts its type list's index to this enum, so the two orders must match.
 */
namespace ELSARIA.EasyList.General.Enums {
    /// <summary>
    /// The kinds of schedule, in the order of the dialog's type list
    /// </summary>
    public enum ScheduleType {
        RunOnce,
        Interval,
        Daily,
        Weekly,
        Monthly
    }
}
