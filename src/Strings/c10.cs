/*
 * Each constant's value is the same text as its identifier, so code that uses one writes that
 * three-letter string; any of them used as an XML element name must stay a valid XML name.
 */
namespace Norletec.Strings
{
    /// <summary>
    /// Texts that the program keeps hidden from a reader; each stands in as its own name.
    /// </summary>
    public static class c10
    {
        public const string bko = "bko";
        public const string bkp = "bkp";
        public const string bkr = "bkr";
        /// <summary>
        /// ResponseItemT.ToXElement uses this as the element name of every response entry, so saved
        /// entries appear as bks elements.
        /// </summary>
        public const string bks = "bks";
        public const string bmr = "bmr";
        public const string bms = "bms";
        public const string bmt = "bmt";
        public const string bmu = "bmu";
        public const string bmv = "bmv";
        public const string bmw = "bmw";
        public const string bpu = "bpu";
        public const string bpv = "bpv";
        public const string bpw = "bpw";
        public const string bpx = "bpx";
        public const string bqf = "bqf";
        public const string bqg = "bqg";
        public const string bqh = "bqh";
        public const string bqi = "bqi";
        public const string bqj = "bqj";
        public const string bqk = "bqk";
        public const string bql = "bql";
        public const string dos = "dos";
        public const string evt = "evt";
        public const string evu = "evu";
        public const string evv = "evv";
        public const string evw = "evw";
    }
}
