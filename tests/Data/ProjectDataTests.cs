/*
 * Plugs four minimal classes into ProjectBase's generic parameters and drives its issue handling:
 * NewProject fills the working element and issue, AddIssue stores them, the working objects are
 * changed, and EditIssue, RemoveIssue and UpdateIssue are checked against what was stored. The
 * project is also copied through DeepCloner.XMLClone so the read copy can be compared with the
 * original. Its IsCalculated flag is then set, and changed data is checked to clear it.
 */
using System.Windows;
using BraveRex.Data;
using BraveRex.Reporting;
using Xunit;

namespace EC3.Tests.Data
{
    /// <summary>
    /// A project's data as ProjectBase stores and reads it back: the working element and issue are
    /// stored as XML copies when an issue is added and edited again from them, the whole project
    /// reads back from its XML with its version record and personalization, and an issue counts as
    /// calculated until its data changes.
    /// </summary>
    public class ProjectDataTests
    {
        public enum ColumnKind
        {
            Column
        }

        /// <summary>
        /// Calculate succeeds with no warnings, so nothing here depends on an actual calculation.
        /// </summary>
        public class Project : ProjectBase<Project, General, Column, Case>
        {
            public override bool Calculate(out int warnings)
            {
                warnings = 0;
                return true;
            }

            public override string GetDefaultIssueDescription()
            {
                return "Calculation";
            }
        }

        public class General : GeneralBase<Project, General, Column, Case>
        {
            public MaterialList Materials { get; set; } = new MaterialList();
        }

        /// <summary>
        /// Icons are null so no WPF styles are needed; Section, Material and Length are the data
        /// the tests compare after each copy.
        /// </summary>
        public class Column : ElementBase<Project, General, Column, Case>
        {
            public override Style IconSmall { get { return null; } }
            public override Style IconBig { get { return null; } }
            public override string DefaultName => "Column";
            public override System.Enum ElementType => ColumnKind.Column;
            public Section Section { get; set; }
            public Material Material { get; set; }
            public double Length { get; set; }
        }

        /// <summary>
        /// Only AxialForce is added to the issue; it is the value changed and then restored in the
        /// tests.
        /// </summary>
        public class Case : IssueBase<Project, General, Column, Case>
        {
            public override StringReplacer CreateReplacer()
            {
                return null;
            }

            public double AxialForce { get; set; }
        }

        private static Project NewProject()
        {
            var project = new Project();
            project.Element.Name = "C1";
            project.Element.Section = new Section
            {
                Name = "HEB", Dim1 = 200, Type = 12, H = 0.2, B = 0.2, EA = 0.009, ES = 0.015, SX = 7.808e-3,
                MSY = 6.425e-4, MSZ = 3.058e-4
            };
            project.Element.Material = new Material
            {
                Name = "S355", Database = "EURO-EC", Type = Material.MaterialType.Steel, Young = 210e9,
                Resistance = 355e6, Maximum = 510e6
            };
            project.Element.Length = 3.5;
            project.Issue.AxialForce = 150e3;
            return project;
        }

        [Fact]
        public void AddedIssueIsStoredAndEditedAgainFromItsCopy()
        {
            Project project = NewProject();

            // AddIssue stores the working element and issue as issue 0. The next two lines change
            // only the working objects, and EditIssue(0) replaces them from the stored copies, so
            // Length is back to 3.5 and the force to 150e3.
            Assert.True(project.AddIssue("Case 1"));
            project.Element.Length = 99;
            project.Issue.AxialForce = 0;
            Assert.True(project.EditIssue(0));

            Assert.Equal("C1", project.Element.Name);
            Assert.Equal(3.5, project.Element.Length);
            Assert.Equal("HEB 200", project.Element.Section.FullName);
            Assert.Equal(6.425e-4, (double)project.Element.Section.MSY);
            Assert.Equal(355e6, (double)project.Element.Material.Resistance);
            Assert.Equal(150e3, project.Issue.AxialForce);
            Assert.Equal("Case 1", project.Issue.Name);
            // The restored element refers back to this project, not to a detached one.
            Assert.Same(project, project.Elements[0].Project);
            Assert.Equal(0, project.IssueIndex);
        }

        [Fact]
        public void RemovingAnEarlierIssueKeepsTheEditedOneAndItsElement()
        {
            // As the issue list removes an issue: the one being edited and its element move down
            // with the stored ones, so updating it overwrites it and not another.
            Project project = NewProject();
            Assert.True(project.AddIssue("Case 1"));
            // IsNewElement marks the renamed element as a new one for the next AddIssue.
            project.IsNewElement = true;
            project.Element.Name = "C2";
            Assert.True(project.AddIssue("Case 2"));
            project.ReportFactory = new ReportFactory();

            // Removing issue 0 moves the edited issue from index 1 to 0, and UpdateIssue writes
            // the 200e3 force into that slot; only C2 remains as an element.
            Assert.True(project.RemoveIssue(0));
            project.Issue.AxialForce = 200e3;
            Assert.True(project.UpdateIssue("Case 2"));

            Assert.Equal(0, project.IssueIndex);
            Assert.Equal("Case 2", Assert.Single(project.Issues).Name);
            Assert.Equal(200e3, project.Issues[0].AxialForce);
            Assert.Equal("C2", Assert.Single(project.Elements).Name);
        }

        [Fact]
        public void ProjectReadsBackFromItsXml()
        {
            Project project = NewProject();
            project.AddIssue("Case 1");
            project.Personalization["Company"].Text = "Steelworks";

            // XMLClone writes the project to XML and reads it back: the read copy's version record
            // shows 2, while the original, never read, stays at 0.
            Project read = DeepCloner.XMLClone(project);

            Assert.Equal(2u, read._BaseDataVersion._ReadedVersion);
            Assert.Equal(0u, project._BaseDataVersion._ReadedVersion);
            Assert.Equal("Case 1", read.Issues[0].Name);
            Assert.Equal(3.5, read.Elements[0].Length);
            Assert.Equal(0, read.IssueIndex);
            Assert.Equal("Steelworks", read.Personalization["Company"].Text);
        }

        [Fact]
        public void IssueStaysCalculatedUntilItsDataChanges()
        {
            Project project = NewProject();
            // Renaming the element or the issue leaves the flag set; changing Length clears it.
            project.IsCalculated = true;

            project.Element.Name = "C2";
            project.Issue.Name = "Renamed";
            Assert.True(project.IsCalculated);

            project.Element.Length = 4;
            Assert.False(project.IsCalculated);
        }
    }
}
