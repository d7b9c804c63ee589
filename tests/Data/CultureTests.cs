/*
 * Tests changes to Culture.CurrentCulture against the thread's UI culture and a temporary folder
 * of localized files. xUnit creates a new instance for each test and disposes it afterwards. The
 * fields capture the stored culture and the thread UI culture at construction, and Dispose
 * restores both and deletes the folder. This keeps one test's language from leaking into the
 * other.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using BraveRex;
using Xunit;

namespace EC3.Tests.Data
{
    /// <summary>
    /// The language change as the culture selector makes it: Culture raises CultureChanging,
    /// switches the user interface and stores the choice, which the localized file lookup then
    /// follows; a listener can keep the stored choice as it was.
    /// </summary>
    public class CultureTests : IDisposable
    {
        private readonly CultureInfo storedBefore = Culture.CurrentCulture;
        private readonly CultureInfo threadBefore = Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// The GUID in "N" form (32 hex digits) gives each instance its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Culture.CurrentCulture = storedBefore;
            Thread.CurrentThread.CurrentUICulture = threadBefore;
            // Only the first test creates the folder, so it may not exist.
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void ChangeRaisesTheEventAndTheLocalizedFileFollows()
        {
            // Starting from en-US fixes the value expected as PreviousCulture.
            Culture.CurrentCulture = CultureInfo.GetCultureInfo(Culture.en_US);
            CultureChangingEventArgs raised = null;
            EventHandler<CultureChangingEventArgs> listener = (sender, e) => raised = e;
            Culture.CultureChanging += listener;
            // The event is static, so the listener is removed in finally, even if the setter
            // throws, to keep it from firing in later tests.
            try
            {
                Culture.CurrentCulture = CultureInfo.GetCultureInfo(Culture.de_DE);
            }
            finally
            {
                Culture.CultureChanging -= listener;
            }

            // If the event did not fire, raised is null and this line fails the test.
            Assert.Equal(Culture.en_US, raised.PreviousCulture.Name);
            Assert.Equal(Culture.de_DE, raised.NextCulture.Name);
            Assert.Equal(CultureType.UICulture, raised.CultureType);
            Assert.Equal(Culture.de_DE, Culture.CurrentCultureName);
            Assert.Equal(Culture.de_DE, Thread.CurrentThread.CurrentUICulture.Name);

            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "report.xml"), string.Empty);
            File.WriteAllText(Path.Combine(folder, "report.de.xml"), string.Empty);
            // With de-DE set, the lookup prefers report.de.xml over report.xml, inserting the
            // language before the extension.
            Assert.Equal(Path.Combine(folder, "report.de.xml"), Culture.GetLocalizedFileName(folder, "report.xml", CultureType.UICulture));
        }

        [Fact]
        public void SkippedChangeHoldsForThisSessionOnly()
        {
            Culture.CurrentCulture = CultureInfo.GetCultureInfo(Culture.en_US);
            // Setting SkipChanges asks Culture to keep the stored choice while still switching.
            EventHandler<CultureChangingEventArgs> listener = (sender, e) => e.SkipChanges = true;
            Culture.CultureChanging += listener;
            try
            {
                Culture.CurrentCulture = CultureInfo.GetCultureInfo(Culture.fr_FR);
            }
            finally
            {
                Culture.CultureChanging -= listener;
            }

            // The stored name stays en-US, but the next culture and the thread already use fr-FR.
            Assert.Equal(Culture.en_US, Culture.CurrentCultureName);
            Assert.Equal(Culture.fr_FR, Culture.GetNextCulture(CultureType.UICulture).Name);
            Assert.Equal(Culture.fr_FR, Thread.CurrentThread.CurrentUICulture.Name);
        }
    }
}
