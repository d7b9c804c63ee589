/*
 * Binds MultiSelectableCollection to Material; its constructors only forward to the base.
 */
using System;

namespace BraveRex.Data
{
  [Serializable]
  public class MaterialList : MultiSelectableCollection<Material>
  {
    #region Constructors
    public MaterialList()
      : base()
    {
    }

    /// <summary>
    /// Passes useClone through; maxInsertions stays -1, meaning no cap.
    /// </summary>
    public MaterialList(bool useClone)
      : base(useClone)
    {
    }
    #endregion
  }
}
