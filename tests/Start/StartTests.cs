using System;
using System.Linq;
using System.Reflection;
using BraveRex.Data;
using BraveRex.Reporting;
using EC3.Calc;
using EC3.Data;
using Xunit;

namespace EC3.Tests.Start
{
    /// <summary>
    /// The tests that run through the program's App, whose fields are static: they run alone.
    /// </summary>
    [CollectionDefinition("App", DisableParallelization = true)]
    public class AppCollection
    {
    }

    /// <summary>
    /// The program's start and its New command.
    /// </summary>
    [Collection("App")]
    public class StartTests
    {
        /// <summary>
        /// The start (App.ApplicationStartup) checks the licence out first and shuts the program
        /// down when it is refused, before InitializeWindows builds a window or the project. Mono
        /// can't run the start method itself (its splash screen call names a WindowsBase member that
        /// Mono's WindowsBase lacks), so the check runs here as the start calls it.
        /// </summary>
        [Fact]
        public void StartsLicenceCheckRefuses()
        {
            MethodInfo checkOut = typeof(App).Assembly.GetType("EC3.Licensing.LicenseChecker").GetMethod("CheckOut");
            string version = typeof(App).Assembly.GetName().Version.ToString().Substring(0, 4);

            Assert.False((bool)checkOut.Invoke(null, new object[] { version, string.Empty, false, "en-US" }));
        }

        [Fact]
        public void NewProjectIsNotModifiedAndCalculates()
        {
            Projects.NewProgramProject();
            App.ReportFactory.PreviewPage = new PreviewPage(null);

            new App().NewMenuExecute(null, null);

            Assert.False(App.mainProject.IsModified);
            // The program's defaults fill the new project: plate thicknesses, a steel, a section.
            GeneralData general = App.mainProject.Data.General;
            Assert.Equal(18, general.Thicknesses.Items.Count);
            Assert.Equal(245e6, (double)general.Materials.Items.Single().Resistance);
            Assert.Equal(0.096, (double)general.Sections.Items.Single().H);

            // A beam-to-column joint of the new project, in its own steel, calculates.
            ProjectData data = App.mainProject.Data;
            data.Element.Type = ConnectionType.BCF;
            general.Sections.Items.Add(new Section
            {
                Name = "IPE 330", Type = 10, H = 0.33, B = 0.16, EA = 0.0075, ES = 0.0115, RA = 0.018, SX = 6.26e-3,
                IY = 1.177e-4, IZ = 7.88e-6, VY = 3.6e-3, VPY = 3.6e-3, VZ = 3.08e-3, VPZ = 3.08e-3, MSY = 8.04e-4, MSZ = 1.54e-4
            });
            data.Element.BCFData.BeamSection.Index = 1;
            data.Element.BCFData.ColumnSection.Index = 1;
            data.Issue.BCFForces.BeamForces.Moment = 60e3;

            new Calculator().Calculate(data);

            Assert.True(data.Issue.BCFRatio > 0);
        }
    }
}
