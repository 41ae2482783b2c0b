/*
 * Defines what a host action gives the scheduler: a displayed name, a factory of default
 * parameters, and ActionRun, whose shape matches ActionRunDelegate so a schedule can subscribe it
 * to its run events.
 */
namespace ELSARIA.EasyList.General.Components {

    /// <summary>
    /// Runs an action with its parameters
    /// </summary>
    public delegate void ActionRunDelegate(ActionParameter[] parameters);

    /// <summary>
    /// An action that the host program registers in the Scheduler
    /// </summary>
    public interface IActionable {

        /// <summary>
        /// The name shown in the dialog
        /// </summary>
        string ActionText { get; }

        /// <summary>
        /// New parameters with their default values, or null when the action has none
        /// </summary>
        ActionParameter[] ActionParameters { get; }

        void ActionRun(ActionParameter[] parameters);
    }
}
