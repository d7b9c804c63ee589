using System;

namespace BraveRex.Data
{
  /// <summary>
  /// Base class for general data objects with track changes ability
  /// </summary>
  [Serializable]
  public abstract class GeneralBase<TProject, TGeneral, TElement, TIssue> : UnitData<TProject, TGeneral, TElement, TIssue>
    where TProject : ProjectBase<TProject, TGeneral, TElement, TIssue>, new()
    where TGeneral : GeneralBase<TProject, TGeneral, TElement, TIssue>, new()
    where TElement : ElementBase<TProject, TGeneral, TElement, TIssue>, new()
    where TIssue : IssueBase<TProject, TGeneral, TElement, TIssue>, new()
  {
  }
}
