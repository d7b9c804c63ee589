/*
 * Saves and reloads the single Settings instance through the settings file that the collection
 * fixture copies in. Each test writes values to the file, changes them in memory, calls ReLoad and
 * checks which values came back from disk. Both tests change the same instance and file, so they
 * rely on the collection not running them in parallel.
 */
using System;
using CommonComponentsEC3.Configuration;
using CommunicationComponents.Configuration.CommonLicenseSettings;
using Xunit;

namespace EC3.Tests.CommunicationComponents
{
    [Collection("Program settings")]
    public class SettingsTests
    {
        private readonly Settings settings;

        public SettingsTests(ProgramSettingsFixture fixture)
        {
            settings = fixture.Settings;
        }

        [Fact]
        public void Saved_settings_are_read_back_from_the_file_and_those_marked_DoNotSave_are_not_written()
        {
            // Kept so the reload can be compared with the value from before the unsaved change.
            string updatesAddress = settings.UpdatesAddress;
            settings.ServerAddress = "licences.example:27000";
            settings.ProtMode = ProtectionMode.NetworkMode;
            settings.UpdatesAddress = "http://changed.example/";
            settings.Save();

            // Clearing these in memory means the assertions below can pass only if ReLoad restores
            // them from the file.
            settings.ServerAddress = "";
            settings.ProtMode = ProtectionMode.None;
            settings.ReLoad();

            Assert.Equal("licences.example:27000", settings.ServerAddress);
            Assert.Equal(ProtectionMode.NetworkMode, settings.ProtMode);
            // UpdatesAddress was changed before Save, yet the reload gives the earlier value, so
            // Save did not write it.
            Assert.Equal(updatesAddress, settings.UpdatesAddress);
        }

        [Fact]
        public void Saving_one_member_as_the_licence_dialog_does_writes_that_member_alone()
        {
            settings.ServerAddress = "first.example";
            settings.Save();
            settings.ServerAddress = "second.example";
            settings.ProtMode = ProtectionMode.TrialMode;
            // Only ProtMode reaches the file here, so "second.example" exists in memory alone and
            // ReLoad brings back "first.example".
            settings.SaveMemberOnly(() => settings.ProtMode);

            settings.ReLoad();

            Assert.Equal(ProtectionMode.TrialMode, settings.ProtMode);
            Assert.Equal("first.example", settings.ServerAddress);
        }
    }
}
