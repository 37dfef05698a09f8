using System.Drawing;

/// <summary>
/// The program's icon, kept hidden from a reader: a blank icon stands in for it.
/// </summary>
internal static class j
{
    internal static Icon jn() => Icon.FromHandle(new Bitmap(32, 32).GetHicon());
}
