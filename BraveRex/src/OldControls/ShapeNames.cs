namespace BraveRex.OldControls
{
    /// <summary>
    /// The kind of a drawn shape or text, kept in its Tag; DrawControl styles each element by it.
    /// </summary>
    public enum ShapeNames
    {
        Profile,
        Plate,
        Dimmension,
        BoltMap,
        Stiffeners,
        HiddenShape,
        Forces,
        WeldMark,
        SecLine,
        DesLine,
        Weld,
        GapLine,
        DimText,
        WeldText,
        SecText,
        DescText,
        ForcesText
    }
}
