namespace EC3.Data
{
    /// <summary>
    /// The ten connection types, in the order the calculator lists them.
    /// </summary>
    public enum ConnectionType
    {
        BCF,
        ColBase,
        Apex,
        BBClip,
        CTubeBase,
        CTubeEndplate,
        Splice,
        RTubeBase,
        TubeTruss,
        RTubeEndplate,
    }

    /// <summary>
    /// Slip resistance category of a bolted connection (EN 1993-1-8, 3.4.1).
    /// </summary>
    public enum ConnectionShearCategory
    {
        A,
        B,
        C,
    }

    /// <summary>
    /// The part of a section the forces act on.
    /// </summary>
    public enum ForcesApply
    {
        Web,
        Flange,
    }

    public enum LocationStiffeners
    {
        NoStiffener,
        FlangeStiffeners,
        DiagonalStiffeners,
    }

    /// <summary>
    /// What the clip angle of a beam-to-beam connection is fixed to.
    /// </summary>
    public enum ClipAngelPlateType
    {
        ToClipAngel,
        ToPlate,
        ToStiffener,
    }

    public enum ConectType
    {
        Bolted,
        Welded,
    }

    /// <summary>
    /// The beam the long leg of an unequal clip angle is fixed to.
    /// </summary>
    public enum LongLeg
    {
        ToMain,
        ToSecond,
    }

    /// <summary>
    /// Whether the shear plane passes through the threaded part of the bolt.
    /// </summary>
    public enum EffectiveAreaOfBoltForShear
    {
        PlanePass,
        PlaneNotPass,
    }

    public enum CorrosiveCondition
    {
        NotExposeAtmospheric,
        ExposeAtmospheric,
        EN10025_5,
    }

    public enum NadionalAnex
    {
        MAIN_Anex,
        PN_Anex,
        NF_Anex,
        BS_Anex,
        USER_Anex,
    }

    public enum GlobalAnalysisType
    {
        Elastic,
        RigidPlastic,
        ElasticPlastic,
    }

    public enum FrameAnalysisType
    {
        Sway,
        Braced,
    }

    public enum AnchorBoltType
    {
        Straight,
        Hook,
        Plate,
    }

    public enum PlateType
    {
        Rectangle,
        Circle,
        FreeShape,
    }

    public enum ErrorStatus
    {
        Ok,
    }

    /// <summary>
    /// How the tube profile of an end plate connection is joined; no value is named yet, so the
    /// project file doesn't hold it (the tube end plates' ProfType).
    /// </summary>
    public enum ConnectProfileType
    {
    }
}
