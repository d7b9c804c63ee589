using System;

namespace EC3.Data
{
  /// <summary>This type holds the EC3 SingleSelector bolt classes.</summary>
  [Serializable]
  public class BoltClassSelector : BraveRex.Data.Selector<BoltClass>
  {
    #region Constructor

    /// <summary>Constructor</summary>
    public BoltClassSelector()
        : base()
    {
    }

    #endregion

  }
}
