/*
 * Checks that an HTTP request to the node-locked activation address built from the shared settings
 * is answered with 403 Forbidden by a local UpdateServer.Server. The server is started at the
 * scheme, host and port of that same address, so the request reaches it.
 */
using System;
using System.Net;
using CommonComponentsEC3.Configuration;
using CommunicationComponents;
using Xunit;

namespace EC3.Tests.CommunicationComponents
{
    [Collection("Program settings")]
    public class LicenceActivationTests
    {
        private readonly Settings settings;

        public LicenceActivationTests(ProgramSettingsFixture fixture)
        {
            settings = fixture.Settings;
        }

        [Fact]
        public void A_node_locked_activation_at_the_licence_address_of_the_settings_is_refused()
        {
            // The address that LicenseMode's browser opens to activate a node-locked licence
            // (its page and separators are hidden strings, so empty).
            string address = settings.ActivateNodelockedAddress + CommunicationComponentsHelper.GetCurrentCultureUI() + CommunicationComponentsHelper.QueryStringRandomizer();
            using (new UpdateServer.Server(new Uri(address).GetLeftPart(UriPartial.Authority) + "/", "1.000"))
            {
                // GetResponse throws WebException on an error status code; Dispose only runs if a
                // response unexpectedly succeeds, and then the assertion fails.
                WebException refusal = Assert.Throws<WebException>(() => WebRequest.Create(address).GetResponse().Dispose());

                // If no HTTP response arrived, the cast gives null and the test fails rather than
                // passing.
                Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)refusal.Response).StatusCode);
            }
        }
    }
}
