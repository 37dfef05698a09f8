/*
 * String constants used as names in the ADX report; each value is the same text as its constant's
 * name, so Names.ModuleState gives "ModuleState" and Names.None gives "None".
 */
namespace Norletec.Instruments.AdxReport
{
    public static class Names
    {
        public const string Modules = "Modules";
        public const string ModuleItem = "ModuleItem";
        public const string Name = "Name";
        public const string ModuleState = "ModuleState";
        public const string ErrorDetails = "ErrorDetails";
        public const string ErrorDetail = "ErrorDetail";
        public const string Values = "Values";
        public const string Value = "Value";
        public const string Unit = "Unit";
        public const string None = "None";
        public const string EventDuration = "EventDuration";
    }
}
