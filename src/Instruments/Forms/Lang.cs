/*
 * Public string constants in which every value is the same text as its constant's name, so
 * Lang.irb yields "irb" and Lang.s__ yields "s__".
 */
namespace Norletec.Instrument
{
    /// <summary>
    /// Texts that the instrument pages keep hidden from a reader; each stands in as its own name.
    /// </summary>
    public static class Lang
    {
        /// <summary>
        /// Public const values are copied into each assembly that reads them when it is built, so a
        /// changed value reaches that code only once it is rebuilt.
        /// </summary>
        public const string djf = "djf";
        public const string dln = "dln";
        /// <summary>
        /// Since a class cannot declare two members of one name and each value repeats its name, no
        /// two constants here share a value.
        /// </summary>
        public const string dxo = "dxo";
        public const string dxs = "dxs";
        public const string dxt = "dxt";
        /// <summary>
        /// From iqq to itc the names run in alphabetical order without a gap, one constant per
        /// three-letter name.
        /// </summary>
        public const string iqq = "iqq";
        public const string iqr = "iqr";
        public const string iqs = "iqs";
        public const string iqt = "iqt";
        public const string iqu = "iqu";
        public const string iqv = "iqv";
        public const string iqw = "iqw";
        public const string iqx = "iqx";
        public const string iqy = "iqy";
        public const string iqz = "iqz";
        public const string ira = "ira";
        public const string irb = "irb";
        public const string irc = "irc";
        public const string ird = "ird";
        public const string ire = "ire";
        public const string irf = "irf";
        public const string irg = "irg";
        public const string irh = "irh";
        public const string iri = "iri";
        public const string irj = "irj";
        public const string irk = "irk";
        public const string irl = "irl";
        public const string irm = "irm";
        public const string irn = "irn";
        public const string iro = "iro";
        public const string irp = "irp";
        public const string irq = "irq";
        public const string irr = "irr";
        public const string irs = "irs";
        public const string irt = "irt";
        public const string iru = "iru";
        public const string irv = "irv";
        public const string irw = "irw";
        public const string irx = "irx";
        public const string iry = "iry";
        public const string irz = "irz";
        public const string isa = "isa";
        public const string isb = "isb";
        public const string isc = "isc";
        public const string isd = "isd";
        public const string ise = "ise";
        public const string isf = "isf";
        public const string isg = "isg";
        public const string ish = "ish";
        public const string isi = "isi";
        public const string isj = "isj";
        public const string isk = "isk";
        public const string isl = "isl";
        public const string ism = "ism";
        public const string isn = "isn";
        public const string iso = "iso";
        public const string isp = "isp";
        public const string isq = "isq";
        public const string isr = "isr";
        public const string iss = "iss";
        public const string ist = "ist";
        public const string isu = "isu";
        public const string isv = "isv";
        public const string isw = "isw";
        public const string isx = "isx";
        public const string isy = "isy";
        public const string isz = "isz";
        public const string ita = "ita";
        public const string itb = "itb";
        public const string itc = "itc";
        /// <summary>
        /// s__ is the only name here that holds underscores; its value, like the others, repeats
        /// the name.
        /// </summary>
        public const string s__ = "s__";
    }
}
