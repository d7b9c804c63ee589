using System.Xml.Serialization;
using BraveRex.Data;
using BraveRex.Data.Personalization;
using BraveRex.Serialize;
using Xunit;

namespace EC3.Tests.Data
{
    /// <summary>
    /// What a project file holds of the data, read back through the program's XML copy
    /// (DeepCloner.XMLClone, as the project's issues and the database dialogs copy their data), and
    /// the data hash by which a project counts as modified and an issue as calculated.
    /// </summary>
    public class ProjectFileTests
    {
        public class Case
        {
            [XmlElement(Namespace = "IgnoreElementOnHashCalculation")]
            public string Name { get; set; }

            public double AxialForce { get; set; }
        }

        [Fact]
        public void ProjectProfilesAndMaterialsReadBack()
        {
            var sections = new SectionList();
            sections.Items.Add(new Section
            {
                Database = "EURO", Name = "RHS", Type = 31, Dim1 = 200, Dim2 = 100, Dim3 = 8,
                H = 0.2, B = 0.1, EA = 0.008, ES = 0.008, SX = 4.544e-3, MSY = 0, MSZ = 1.8e-4
            });
            var materials = new MaterialList();
            materials.Items.Add(new Material
            {
                Database = "EURO-EC", Name = "S355", Type = Material.MaterialType.Steel, Young = 210e9,
                Resistance = 355e6, Maximum = 510e6
            });

            SectionList readSections = DeepCloner.XMLClone(sections);
            MaterialList readMaterials = DeepCloner.XMLClone(materials);

            Section section = readSections.Items[0];
            Assert.Equal("RHS 200x100x8", section.FullName);
            Assert.Equal(31, section.Type);
            Assert.Equal(4.544e-3, (double)section.SX);
            // A stored plastic modulus of 0 is worked out from the dimensions.
            Assert.Equal((0.1 * 0.2 * 0.2 - 0.084 * 0.184 * 0.184) / 4, (double)section.MSY, 12);
            Assert.Equal(2u, section.SX._DataCellVersion._ReadedVersion);
            Material material = readMaterials.Items[0];
            Assert.Equal(Material.MaterialType.Steel, material.Type);
            Assert.Equal(355e6, (double)material.Resistance);
            Assert.True(material.IsEurocode);
        }

        [Fact]
        public void HProfilePlasticModuliAreWorkedOutFromItsDimensions()
        {
            // An HEB 200 (h = b = 200, tw = 9, tf = 15 mm) with no stored plastic moduli:
            // Wpl,y = b tf (h - tf) + tw (h - 2 tf)² / 4, Wpl,z = tf b² / 2 + (h - 2 tf) tw² / 4.
            var section = new Section { Name = "HEB", Dim1 = 200, Type = 12, H = 0.2, B = 0.2, EA = 0.009, ES = 0.015, MSY = 0, MSZ = 0 };

            Assert.Equal(0.2 * 0.015 * 0.185 + 0.009 * 0.17 * 0.17 / 4, (double)section.MSY, 12);
            Assert.Equal(0.015 * 0.2 * 0.2 / 2 + 0.17 * 0.009 * 0.009 / 4, (double)section.MSZ, 12);
        }

        [Fact]
        public void ProjectPersonalizationReadsBack()
        {
            var personalization = new PersonalizationData { HeaderOnEachPage = true };
            personalization["Company"].Text = "Steelworks";
            personalization["Company"].Placement = Location.Header;
            personalization["Company"].Align = Alignment.Right;
            personalization["Designer"].Text = "J. Smith";
            personalization["Designer"].Placement = Location.Footer;

            PersonalizationData read = DeepCloner.XMLClone(personalization);

            Assert.True(read.HeaderOnEachPage);
            Assert.Equal("Steelworks", read["Company"].Text);
            Assert.Equal(Alignment.Right, read["Company"].Align);
            // The report prints the placed items header first.
            Assert.Equal(new[] { "Company", "Designer" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(read.GetData().Values, pair => pair.Key)));
        }

        [Fact]
        public void DataHashFollowsTheDataButNotTheNames()
        {
            const string names = "IgnoreElementOnHashCalculation";
            string hash = MD5Calculator.CalculateMD5Hash(new object[] { new Case { Name = "Case 1", AxialForce = 150e3 } }, names, "Check");

            Assert.Equal(hash, MD5Calculator.CalculateMD5Hash(new object[] { new Case { Name = "Case 2", AxialForce = 150e3 } }, names, "Check"));
            Assert.NotEqual(hash, MD5Calculator.CalculateMD5Hash(new object[] { new Case { Name = "Case 1", AxialForce = 160e3 } }, names, "Check"));
            // Without the namespace left out, as for the project's modified state, names count too.
            Assert.NotEqual(MD5Calculator.CalculateMD5Hash(new Case { Name = "Case 1", AxialForce = 150e3 }, null, "Check"),
                MD5Calculator.CalculateMD5Hash(new Case { Name = "Case 2", AxialForce = 150e3 }, null, "Check"));
        }

        [Fact]
        public void DataThatCannotBeWrittenGivesNoHash()
        {
            // As for a list of objects, a failure is not handed back in place of a hash.
            Assert.ThrowsAny<System.Exception>(() => MD5Calculator.CalculateMD5Hash((object)null, null, "Check"));
            Assert.ThrowsAny<System.Exception>(() => MD5Calculator.CalculateMD5Hash(new System.Collections.Generic.Dictionary<string, double>(), null, "Check"));
        }
    }
}
