using System;

namespace EC3.Data
{
  /// <summary>This type holds the generic MultiSelector bolt classes.</summary>
  [Serializable]
  public class BoltClassList : BraveRex.Data.MultiSelectableCollection<BoltClass>
  {
    #region Constructors

    /// <summary>Constructor</summary>
    public BoltClassList()
        : base()
    {
    }
    
    /// <summary>Constructor</summary>
    public BoltClassList(bool useClone)
        : base(useClone)
    {
    }
    
    /// <summary>Constructor</summary>
    public BoltClassList(int maxInsertions)
        : base(maxInsertions)
    {
    }
    
    /// <summary>Constructor</summary>
    public BoltClassList(bool useClone, int maxInsertions)
        : base(useClone, maxInsertions)
    {
    }

    #endregion

  }
}
