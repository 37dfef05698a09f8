/*
 * Enumerations that name fonts, colors and images by role. Members take default sequential integer
 * values, so inserting or reordering members shifts the numbers of the members after them.
 */
namespace Norletec.Framework;

public enum XFonts
{
    //Size Small
    Small,
    SmallBold,
    //Size MEDIUM
    Normal,
    NormalBold,
    //Size Large
    Large,
    LargeBold,
    //Size Extra
    Extra,
    ExtraBold,
    //Other
    MonoNormal,
    MonoLarge,
    //Special
    SymbolSmall,
    SymbolNormal,
    SymbolLarge
}

public enum XColors
{
    ForeColor,
    BackColor,
    FrameColor,
    GroupBoxColor,
    LabelColor,
    LinkColor,
    ButtonColor,
    ListBackColor,
    ListRowBackColorNormal,
    ListRowBackColorAlternate,
    ListItemForeColorSelected,
    ListItemBackColorSelected,
    ListItem2ForeColorSelected,
    ListItem2BackColorSelected,
    Black,
    White,
    Red,
    RedDark,
    Blue,
    BlueDark,
    Green,
    GreenDark,
    Gray,
    GrayLight,
    GrayDark,
    Yellow,
    NorletecBlue,
    NorletecBlueDark,
    NorletecBlueLight
}
public enum XImages
{
    /// <summary>
    /// None is zero, so it is the value of an XImages field that is never assigned.
    /// </summary>
    None,
    ButtonLeft32,
    ButtonRight32,
    ButtonDown32,
    ButtonUp32
}
