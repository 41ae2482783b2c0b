/*
 * One named value handed to an action. Name and Type are fixed, while Value stays writable so the
 * settings dialog can copy edited values back into the same object.
 */
using ELSARIA.EasyList.General.Enums;

namespace ELSARIA.EasyList.General.Components {
    /// <summary>
    /// A named value that an action runs with
    /// </summary>
    public class ActionParameter {

        public ActionParameter(string name, object value, ActionParameterType type) {
            Name = name;
            Value = value;
            Type = type;
        }

        public string Name { get; }
        public object Value { get; set; }
        public ActionParameterType Type { get; }
    }
}
