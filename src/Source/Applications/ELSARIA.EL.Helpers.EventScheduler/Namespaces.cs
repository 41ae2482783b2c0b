// Namespaces that SchedulerUI.cs uses and that hold no type of this project.
namespace ELSARIA.EasyList.General.Exceptions { }
namespace ELSARIA.EasyList.General.Helpers.DateTime { }
namespace ELSARIA.EasyList.General.Utils.DateTime { }
