// Stand-in for the MetroFramework UI library, written from the program's callers.
// Enumerations that the program names.

namespace MetroFramework
{
    /// <summary>
    /// Accent colours. The order matters: the program lists every value (Enum.GetValues) and
    /// stores and parses the names.
    /// </summary>
    public enum MetroColorStyle
    {
        Default,
        Black,
        White,
        Silver,
        Blue,
        Green,
        Lime,
        Teal,
        Orange,
        Brown,
        Pink,
        Magenta,
        Purple,
        Red,
        Yellow
    }

    public enum MetroThemeStyle
    {
        Default,
        Light,
        Dark
    }

    public enum MetroLabelSize
    {
        Small,
        Medium,
        Tall
    }

    public enum MetroLabelWeight
    {
        Light,
        Regular,
        Bold
    }

    public enum MetroTileTextSize
    {
        Small,
        Medium,
        Tall
    }

    public enum MetroButtonSize
    {
        Small,
        Medium,
        Tall
    }
}
