using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;
using BraveRex.Serialize;
using EC3.Data;
using EC3.Serialize;
using Xunit;

namespace EC3.Tests.Start
{
    /// <summary>
    /// The tests that run the program's App: its fields are static and its start subscribes to the
    /// culture change, so they run alone.
    /// </summary>
    [CollectionDefinition("App", DisableParallelization = true)]
    public class AppCollection
    {
    }

    /// <summary>
    /// The program's start (App.ApplicationStartup, which App.xaml runs) and its New command.
    /// </summary>
    [Collection("App")]
    public class StartTests
    {
        [Fact]
        public void RefusedLicenceShutsTheStartDownBeforeAnyWindowOrProject()
        {
            App.mainWindow = null;
            App.mainProject = null;
            EC3.Properties.Resources.Culture = null;
            var app = new App();
            MethodInfo startup = typeof(App).GetMethod("ApplicationStartup", BindingFlags.Instance | BindingFlags.NonPublic);
            var arguments = (StartupEventArgs)FormatterServices.GetUninitializedObject(typeof(StartupEventArgs));

            Exception stop = Record.Exception(() => startup.Invoke(app, new object[] { app, arguments }));
            BraveRex.Culture.CultureChanging -= (EventHandler<BraveRex.CultureChangingEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<BraveRex.CultureChangingEventArgs>), app, "Button_Culture_Changed");

            // WPF doesn't run here: the Application.Current that a refused start shuts down is null,
            // so the shutdown call fails, in the start method itself. Had the licence passed, the
            // windows would have been built first (InitializeWindows sets the resources' culture).
            Assert.IsType<NullReferenceException>(stop?.InnerException);
            Assert.Equal("ApplicationStartup", stop.InnerException.TargetSite.Name);
            Assert.Null(EC3.Properties.Resources.Culture);
            Assert.Null(App.mainWindow);
            Assert.Null(App.mainProject);
        }

        [Fact]
        public void NewProjectIsNotModifiedAfterwards()
        {
            App.mainProject = new ProjectSerializer<ProjectData, GeneralData, ElementData, IssueData>(App.ProgExt, App.ProgDesc, new EC3DeserializationReactor());

            new App().NewMenuExecute(null, null);

            Assert.False(App.mainProject.IsModified);
            // The program's defaults fill the new project: plate thicknesses, a steel, a section.
            GeneralData general = App.mainProject.Data.General;
            Assert.Equal(18, general.Thicknesses.Items.Count);
            Assert.Equal(245e6, (double)general.Materials.Items.Single().Resistance);
            Assert.Equal(0.096, (double)general.Sections.Items.Single().H);
        }
    }
}
