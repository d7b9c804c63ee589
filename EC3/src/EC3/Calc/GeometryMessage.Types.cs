namespace EC3.Calc
{
    /// <summary>
    /// The comparison a geometry message states between the checked value and its limit.
    /// </summary>
    public enum LimitType
    {
        Limit_NONE,
        Limit_LT,
        Limit_LE,
        Limit_GT,
        Limit_GE,
    }

    /// <summary>
    /// The unit a geometry message shows its values in.
    /// </summary>
    public enum UnitType
    {
        Unit_None,
        Unit_Number,
        Unit_Percent,
        Unit_Angle,
        Unit_SteelConnect,
    }
}
