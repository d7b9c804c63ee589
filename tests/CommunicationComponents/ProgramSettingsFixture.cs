using System;
using System.IO;
using CommonComponentsEC3.Configuration;
using Xunit;

namespace EC3.Tests.CommunicationComponents
{
    /// <summary>
    /// Puts the program's shipped settings file in the working folder, where the program reads it,
    /// before the settings load; removes it afterwards.
    /// </summary>
    public sealed class ProgramSettingsFixture : IDisposable
    {
        public ProgramSettingsFixture()
        {
            string path = AppSettings.GetDefaultConfPath();
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(ProgramSettingsFixture).Assembly.Location), "Settings.xml"), path, true);
            Settings = Settings.Instance();
        }

        public Settings Settings { get; }

        public void Dispose()
        {
            File.Delete(AppSettings.GetDefaultConfPath());
        }
    }

    [CollectionDefinition("Program settings")]
    public class ProgramSettingsCollection : ICollectionFixture<ProgramSettingsFixture>
    {
    }
}
