/*
 * Base for an issue record owned by a project: it finds its issue and element through indices into
 * MainProject, builds a display name from the element and issue names, and tracks calculation by
 * storing a hash. Setting IsCalculated to true stores a hash of the issue and element built with
 * the calculate action. IsCalculated and IsIssueCalculated rebuild the hash with the dummy action
 * and compare it with the stored one. HasReportBlock asks the project's report factory about
 * FullName.
 */
namespace BraveRex.Data {
    using System;
    using System.Xml.Serialization;

    using global::BraveRex.Reporting;
    using global::BraveRex.Serialize;

    public abstract class IssueBase<TProject, TGeneral, TElement, TIssue> : UnitData<TProject, TGeneral, TElement, TIssue>
        where TProject : ProjectBase<TProject, TGeneral, TElement, TIssue>, new()
        where TGeneral : GeneralBase<TProject, TGeneral, TElement, TIssue>, new()
        where TElement : ElementBase<TProject, TGeneral, TElement, TIssue>, new()
        where TIssue : IssueBase<TProject, TGeneral, TElement, TIssue>, new() {

        public abstract StringReplacer CreateReplacer();

        /// <summary>
        /// Starts at -1, so until an index is set, Issue resolves to the project's current Issue.
        /// </summary>
        private int indexCore = -1;
        [XmlElement(Namespace = "IgnoreElementOnHashCalculation")]
        public int Index {
            get { return indexCore; }
            set {
                indexCore = value;
                OnPropertyChanged("Index");
            }
        }
        public TIssue Issue {
            get {
                TProject project = MainProject;
                int indexValue = Index;
                // With 3 issues, Index 5 gives null, Index -1 gives project.Issue and Index 1
                // gives Issues[1].
                if (project == null || indexValue >= project.Issues.Count) {
                    return null;
                }
                return indexValue < 0 ? project.Issue : project.Issues[indexValue];
            }
        }

        private int elementIndexCore = -1;
        [XmlElement(Namespace = "IgnoreElementOnHashCalculation")]
        public int ElementIndex {
            get { return elementIndexCore; }
            set {
                elementIndexCore = value;
                OnPropertyChanged("ElementIndex");
            }
        }
        public TElement Element {
            get {
                TProject project = MainProject;
                // The project's current issue takes the project's Element directly; any other
                // issue goes through the project's indexer with ElementIndex.
                return project == null ? null : (this == project.Issue ? project.Element : project[ElementIndex]);
            }
        }

        private string nameCore = string.Empty;
        [XmlElement(Namespace = "IgnoreElementOnHashCalculation")]
        public string Name {
            get { return nameCore; }
            set {
                // A null or empty value is ignored: the old name stays and no change is raised.
                if (!string.IsNullOrEmpty(value)) {
                    nameCore = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        public virtual string ElementName {
            get { return Element == null ? string.Empty : Element.Name; }
        }
        public static readonly string FullNameFormat = Properties.Resources.IssueBase_FullNameFormat;
        public string FullName {
            get { return CreateFullName(ElementName, Name); }
        }
        public string CreateFullName(string elementName, string issueName) {
            if (string.IsNullOrEmpty(issueName)) {
                return string.Empty;
            }
            // Issue name empty gives an empty result even with an element name; element name empty
            // gives the bare issue name; otherwise the format gets the element name as {0} and the
            // issue name as {1}.
            return string.IsNullOrEmpty(elementName) ? issueName : string.Format(FullNameFormat, elementName, issueName);
        }

        private string _calculatedHash = string.Empty;
        [XmlElement(Namespace = "IgnoreElementOnHashCalculation")]
        public string CalculatedHash {
            get { return _calculatedHash; }
            // Raises no change notification; the IsCalculated setter raises its own.
            set { _calculatedHash = value; }
        }

        static readonly string _dummyAction = Properties.Resources.IssueBase_DummyAction;
        static readonly string _calculateAction = Properties.Resources.IssueBase_CalculateAction;

        public bool IsIssueCalculated {
            get {
                TProject project;
                TIssue issue = this as TIssue;
                TElement element = Element;
                // Substitution only happens when the project exists and is updatable. The current
                // issue is then swapped in if this issue sits at IssueIndex, and the project's
                // Element is used if the element indices match.
                if (issue != null && !((project = MainProject) == null || !project.IsUpdatable)) {
                    int index = project.Issues.IndexOf(issue);
                    if (index >= 0 && index == project.IssueIndex) { issue = project.Issue; }
                    if (issue.ElementIndex == project.Issue.ElementIndex) { element = project.Element; }
                }
                // The dummy action is used here, while the stored hash came from the calculate
                // action.
                string hash = GetIssueCalculated(issue, element, _dummyAction);
                return hash == CalculatedHash;
            }
        }

        private int _calculationCount = 0;
        public int CalculationCount { get { return _calculationCount; } }
        [XmlIgnore]
        public bool IsCalculated {
            get {
                return GetIssueCalculated(this, Element, _dummyAction) == CalculatedHash;
            }
            set {
                // False clears the hash to empty. True stores a new hash and adds one to
                // CalculationCount, so setting true twice counts twice.
                CalculatedHash = value ? GetIssueCalculated(this, Element, _calculateAction) : string.Empty;
                if (value == true) { ++_calculationCount; }
                OnPropertyChanged("IsCalculated");
                OnPropertyChanged("IsCalculatedState");
            }
        }
        protected virtual string GetIssueCalculated(IssueBase<TProject, TGeneral, TElement, TIssue> issue, ElementBase<TProject, TGeneral, TElement, TIssue> element, string action) {
            // The issue comes first and the element second, and both go to MD5Calculator with the
            // date-format resource.
            object[] values = new object[] { issue, element };
            return MD5Calculator.CalculateMD5Hash(values, Properties.Resources.IssueBase_DateFormat, action);
        }

        [XmlIgnore]
        public bool HasReportBlock {
            get {
                TProject project;
                // False when there is no project or no report factory.
                ReportFactory factory = (project = MainProject) == null ? null : project.ReportFactory;
                return (factory == null ? false : factory.Contains(FullName));
            }
        }

        public override string ToString() {
            // Returns an empty string until a non-empty Name is assigned.
            return Name;
        }
    }
}
