/*
 * Copies the shipped profile and material database files into the program's data folders once for
 * the test class, through xUnit's class fixture, and deletes them when the class is done. The
 * tests then open ProfileDatabase and MaterialDatabase over those copies, change the selected type
 * to reload the listed items, copy a chosen item into a project list with AddItems, and read a
 * database's description through DBPair. Each test needs the fixture's files in place, because the
 * databases are looked up in the data folders and not beside the test assembly.
 */
using System;
using System.IO;
using System.Linq;
using BraveRex;
using BraveRex.Data;
using BraveRex.Database;
using Xunit;

namespace EC3.Tests.Data
{
    /// <summary>
    /// Puts the shipped profile and material databases in the program's data folders, where the
    /// database dialogs look for them, and takes them away afterwards.
    /// </summary>
    public sealed class ShippedDatabasesFixture : IDisposable
    {
        /// <summary>
        /// Source folder: a "data" folder next to the test assembly, with one subfolder per
        /// SubFolderType name as Install combines them, e.g. data/Profiles/db_EURO.db.
        /// </summary>
        private static readonly string Shipped = Path.Combine(Path.GetDirectoryName(typeof(ShippedDatabasesFixture).Assembly.Location), "data");
        /// <summary>
        /// The paths the constructor copied to, so Dispose deletes exactly those files.
        /// </summary>
        private readonly string[] installed;

        public ShippedDatabasesFixture()
        {
            installed = new[]
            {
                Install(Workspace.SubFolderType.Profiles, "db_EURO.db"),
                Install(Workspace.SubFolderType.Materials, "db_EURO-EC.db"),
            };
        }

        /// <summary>
        /// Creates the target data folder when it is missing, copies the file over any file of the
        /// same name there, and returns the copy's path for Dispose.
        /// </summary>
        private static string Install(Workspace.SubFolderType folder, string file)
        {
            string target = Workspace.GetDataFolder(folder);
            Directory.CreateDirectory(target);
            string path = Path.Combine(target, file);
            File.Copy(Path.Combine(Shipped, folder.ToString(), file), path, true);
            return path;
        }

        public void Dispose()
        {
            foreach (string path in installed)
                File.Delete(path);
        }
    }

    /// <summary>
    /// The profile and material databases as their dialogs open them: the databases that hold the
    /// offered shapes or material types, the types they list, and the profiles or materials of the
    /// chosen type in the program's base units.
    /// </summary>
    public class DatabaseTests : IClassFixture<ShippedDatabasesFixture>
    {
        [Fact]
        public void ProfilesAreReadByShapeAndName()
        {
            var projectProfiles = new SectionList();
            // Profiles are asked for by type id (31, 36) and by name (IPE), and the expected type
            // list holds all three shapes; the first listed type, CHS, starts selected.
            var database = new ProfileDatabase(projectProfiles, new[] { 31, 36 }, new[] { "IPE" });

            Assert.Single(database.DatabaseList);
            Assert.Equal(new[] { "CHS", "IPE", "RHS" }, database.TypeList.ToArray());
            Assert.Equal("CHS", database.SelectedType);
            Assert.Equal(new[] { "CHS 168.3x8", "CHS 219.1x10" }, database.DatabaseProfiles.Items.Select(p => p.FullName).ToArray());

            // Setting the selected type reloads DatabaseProfiles with that type's profiles.
            database.SelectedType = "RHS";
            Section rhs = database.DatabaseProfiles.Items.First();
            Assert.Equal("RHS 200x100x8", rhs.FullName);
            Assert.Equal(31, rhs.Type);
            Assert.Equal("EURO", rhs.Database);
            // The database holds millimetres; the program works in metres.
            Assert.Equal(0.2, (double)rhs.H, 12);
            // Areas and second moments scale by the matching power of 1e-3: 4544 mm² becomes
            // 4.544e-3 m².
            Assert.Equal(4.544e-3, (double)rhs.SX, 12);
            Assert.Equal(23.0601386667e-6, (double)rhs.IY, 12);
            Assert.Equal(35.67, (double)rhs.MASS, 2);

            // AddItems puts a copy into the project list, so the project's profile is a separate
            // object from the dialog's.
            Assert.True(database.AddItems(new[] { rhs }));
            Section added = projectProfiles.Items.Single();
            Assert.Equal("RHS 200x100x8", added.FullName);
            Assert.NotSame(rhs, added);
            database.Finish();
        }

        [Fact]
        public void ProfilesOfOtherShapesAreNotOffered()
        {
            // No shipped profile has type id 47, so no database is listed and no profiles are
            // loaded.
            var database = new ProfileDatabase(new SectionList(), new[] { 47 });

            Assert.Empty(database.DatabaseList);
            Assert.Empty(database.DatabaseProfiles.Items);
        }

        [Fact]
        public void MaterialsAreReadByType()
        {
            var projectMaterials = new MaterialList();
            var database = new MaterialDatabase(projectMaterials, new[] { Material.MaterialType.Concrete, Material.MaterialType.Steel });

            Assert.Single(database.DatabaseList);
            Assert.Equal(new[] { "C20/25", "C25/30", "C30/37" }, database.DatabaseMaterials.Items.Select(m => m.Name).ToArray());

            database.SelectedType = Material.MaterialType.Steel;
            Material steel = database.DatabaseMaterials.Items.Single(m => m.Name == "S355");
            Assert.Equal(Material.MaterialType.Steel, steel.Type);
            Assert.Equal(355e6, (double)steel.Resistance);
            Assert.Equal(510e6, (double)steel.Maximum);
            // Thickness is passed in metres: 0.05 m is 50 mm, which gives 335 MPa instead of 355
            // MPa.
            Assert.True(steel.IsEurocode);
            // A Eurocode steel over 40 mm thick has its reduced yield strength.
            Assert.Equal(3.35e8, steel.GetResistance(0.05));

            Assert.True(database.AddItems(new[] { steel }));
            Assert.Equal("S355", projectMaterials.Items.Single().Name);
            database.Finish();
        }

        [Fact]
        public void DatabaseDescriptionFallsBackToTheLanguageThenToTheFileName()
        {
            string file = Directory.GetFiles(Workspace.GetDataFolder(Workspace.SubFolderType.Profiles), "db_EURO.db").Single();

            // With en-GB the database supplies its own description; with de-DE it has none, so the
            // text comes from the file name without "db_" and ".db".
            Assert.Equal("European profiles", new DBPair(file, "en-GB", ".db").Description);
            Assert.Equal("EURO", new DBPair(file, "de-DE", ".db").Description);
        }
    }
}
