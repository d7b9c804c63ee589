using System.Xml.Serialization;

namespace BraveRex.Data
{
  /// <summary>
  /// Base class for some Project, problem General, problem Element or problem Issue data container
  /// </summary>
  public abstract class UnitData<TProject, TGeneral, TElement, TIssue> : UnitBase
    where TProject : ProjectBase<TProject, TGeneral, TElement, TIssue>, new()
    where TGeneral : GeneralBase<TProject, TGeneral, TElement, TIssue>, new()
    where TElement : ElementBase<TProject, TGeneral, TElement, TIssue>, new()
    where TIssue : IssueBase<TProject, TGeneral, TElement, TIssue>, new()
  {
    [XmlIgnore]
    public TProject MainProject
    {
      // Yields null when the project is not of type TProject, not only when none is set.
      get { return Project as TProject; }
      // Any TProject goes through Project, so the detach and attach hooks still run.
      set { Project = value; }
    }
  }
}
