/*
 * A static class of methods without arguments, each returning a fixed three-letter text equal to
 * the method's own name; nothing is cached or shared, so the order of calls does not matter and
 * every call to one method gives an equal string.
 */
namespace a
{
    /// <summary>
    /// Texts that the program keeps hidden from a reader; each stands in as its own name.
    /// </summary>
    internal static class hd
    {
        /// <summary>
        /// String literals are interned, so repeated calls to one method give the same string
        /// instance, and the results can be compared by value or by reference alike.
        /// </summary>
        internal static string dgz() => "dgz";
        internal static string dig() => "dig";
        internal static string dij() => "dij";
        internal static string dil() => "dil";
        internal static string din() => "din";
        internal static string dip() => "dip";
        internal static string dis() => "dis";
        internal static string diu() => "diu";
        internal static string diw() => "diw";
        internal static string diy() => "diy";
        internal static string dja() => "dja";
        internal static string djd() => "djd";
        internal static string djf() => "djf";
        internal static string dkq() => "dkq";
        internal static string eyc() => "eyc";
        internal static string eyd() => "eyd";
        internal static string eyg() => "eyg";
        internal static string eyh() => "eyh";
        internal static string eyi() => "eyi";
        internal static string eyj() => "eyj";
        internal static string eyk() => "eyk";
        internal static string eyl() => "eyl";
        internal static string eym() => "eym";
        internal static string eyn() => "eyn";
        internal static string eyo() => "eyo";
        internal static string eyp() => "eyp";
        internal static string eyq() => "eyq";
        internal static string eyr() => "eyr";
        internal static string eys() => "eys";
        internal static string eyt() => "eyt";
        internal static string eyu() => "eyu";
        internal static string eyv() => "eyv";
        internal static string eyw() => "eyw";
        internal static string eyx() => "eyx";
        internal static string eyy() => "eyy";
        internal static string eyz() => "eyz";
        internal static string ipy() => "ipy";
    }
}
