/*
 * Raised with a schedule's name; the dialog adds, removes or refreshes that row.
 */
namespace ELSARIA.EasyList.General.Enums {
    /// <summary>
    /// What happened to a schedule
    /// </summary>
    public enum SchedulerEventType {
        EventCreated,
        EventDeleted,
        EventInvoked
    }
}
