/*
 * Runs UpdatesHelper.CheckIfNewVersionIsAvailable against a local UpdateServer.Server that reports
 * a given latest version. With "99999" the callback is expected to report a newer version, and
 * with "0" none.
 */
using System;
using System.Threading.Tasks;
using CommonComponentsEC3.Configuration;
using CommunicationComponents;
using Xunit;

namespace EC3.Tests.CommunicationComponents
{
    [Collection("Program settings")]
    public class UpdatesHelperTests
    {
        private readonly Settings settings;

        public UpdatesHelperTests(ProgramSettingsFixture fixture)
        {
            settings = fixture.Settings;
        }

        [Theory]
        [InlineData("99999", true)]
        [InlineData("0", false)]
        public async Task The_update_server_at_the_settings_address_says_whether_a_newer_version_exists(string latestVersion, bool expected)
        {
            Uri address = new Uri(settings.UpdatesAddress);
            using (new UpdateServer.Server(address.GetLeftPart(UriPartial.Authority) + "/", latestVersion))
            {
                // Turns the callback result into a task that the test can await.
                var answer = new TaskCompletionSource<bool>();
                UpdatesHelper.CheckIfNewVersionIsAvailable(settings, isNew => answer.SetResult(isNew));

                // If the callback is never called, the 30-second delay finishes first, so the test
                // fails instead of hanging.
                Assert.Same(answer.Task, await Task.WhenAny(answer.Task, Task.Delay(TimeSpan.FromSeconds(30))));
                Assert.Equal(expected, await answer.Task);
            }
        }
    }
}
