namespace EC3.Data
{
    /// <summary>
    /// The load case list of the current connection type, as the import fills it.
    /// </summary>
    public interface ILoadCasesList
    {
        void Clear();
    }

    /// <summary>
    /// A tube end plate connection that takes its columns, materials and parameters from an
    /// import, as the import calls it.
    /// </summary>
    public interface ITubeEndPlateImport
    {
        void SetColumnUp(int index);
        void SetColumnLow(int index);
        void SetMaterialUp(int index);
        void SetMaterialLow(int index);
        void SetParameters();
    }

    /// <summary>
    /// Forces of a connection at a column base.
    /// </summary>
    public interface IConnectionBases
    {
    }

    /// <summary>
    /// Forces of a connection with an end plate between two tubes.
    /// </summary>
    public interface IConnectionEndplates
    {
    }
}
