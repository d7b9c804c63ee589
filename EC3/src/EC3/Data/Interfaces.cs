namespace EC3.Data
{
    /// <summary>
    /// The load case list of the current connection type, as the import fills it.
    /// </summary>
    public interface ILoadCasesList
    {
        void Clear();

        /// <summary>Adds or sets the case of that name from an import's primary and secondary N, V, M.</summary>
        void SetForces(string name, double primN, double primV, double primM, double secN, double secV, double secM);

        /// <summary>Adds or sets the case of that name from an import's reactions.</summary>
        void SetReactions(string name, double N, double Vy, double Vz, double My, double Mz);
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
        /// <summary>Sets the case's forces.</summary>
        void SetForces(double N, double V, double M);
    }
}
