/*
 * Base for data units tied to a project: setting Project calls the detach hook with the old
 * project, stores the new one, then calls the attach hook with it.
 */
using System;
using System.Xml.Serialization;

namespace BraveRex.Data
{
  /// <summary>
  /// Base class for data objects with track changes ability
  /// </summary>
  [Serializable]
  public abstract class UnitBase : BaseData
  {
    #region Common logic

    private CommonData projectField;

    [XmlIgnore]
    public CommonData Project
    {
      get { return projectField; }
      set
      {
        // The hooks run even when either project is null or both are the same, so overrides must
        // accept those cases.
        OnProjectDetached(projectField);
        projectField = value;
        OnProjectAttached(projectField);
      }
    }

    #region Virtual method OnProjectDetached

    protected virtual void OnProjectDetached(CommonData value)
    {
    }

    #endregion

    #region Virtual method OnProjectAttached

    protected virtual void OnProjectAttached(CommonData value)
    {
    }

    #endregion

    #endregion
  }
}
