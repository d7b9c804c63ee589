using System.IO;
using BraveRex.Database;
using Xunit;

namespace EC3.Tests.Data
{
    /// <summary>
    /// The shipped profile and material databases as the database dialogs list them: a file is
    /// offered only when the dialog's type query finds a row in it (profile shapes by id or name,
    /// material types), under its description in the user's language.
    /// </summary>
    public class DatabaseTests
    {
        private static readonly string Folder = Path.Combine(Path.GetDirectoryName(typeof(DatabaseTests).Assembly.Location), "data");
        private static readonly string Profiles = Path.Combine(Folder, "Profiles", "db_EURO.db");
        private static readonly string Materials = Path.Combine(Folder, "Materials", "db_EURO-EC.db");

        [Fact]
        public void ProfileDatabaseIsOfferedForTheShapesItHolds()
        {
            var byShapeAndName = new DBPair(Profiles, "en-US", ".db",
                "SELECT VALUE FROM CHSet_Prop WHERE ((TYPE = 31 OR TYPE = 36) OR (VALUE = 'IPE')) ORDER BY VALUE");
            var otherShape = new DBPair(Profiles, "en-US", ".db", "SELECT VALUE FROM CHSet_Prop WHERE (TYPE = 47) ORDER BY VALUE");

            Assert.False(byShapeAndName.IsEmpty);
            Assert.Equal("European profiles", byShapeAndName.Description);
            Assert.True(otherShape.IsEmpty);
        }

        [Fact]
        public void MaterialDatabaseIsOfferedForTheTypesItHolds()
        {
            var concrete = new DBPair(Materials, "en-US", "db_", "SELECT TYPE FROM Materials WHERE TYPE IN (2)");
            var timber = new DBPair(Materials, "en-US", "db_", "SELECT TYPE FROM Materials WHERE TYPE IN (4)");

            Assert.Equal("Eurocode materials", concrete.Description);
            Assert.True(timber.IsEmpty);
        }

        [Fact]
        public void DescriptionFallsBackToTheLanguageThenToTheFileName()
        {
            Assert.Equal("European profiles", new DBPair(Profiles, "en-GB", ".db").Description);
            Assert.Equal("EURO", new DBPair(Profiles, "de-DE", ".db").Description);
        }
    }
}
