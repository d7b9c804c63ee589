using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using BraveRex;
using BraveRex.Reporting;
using Xunit;

namespace EC3.Tests.Reporting
{
    // The report culture is the program's one setting: these tests don't run beside others.
    [CollectionDefinition("Report culture", DisableParallelization = true)]
    public class ReportCultureCollection
    {
    }

    [Collection("Report culture")]
    public class ReportEngineTests
    {
        [Fact]
        public void TemplateOfTheReportCultureIsChosen()
        {
            // A note's template is looked up in the templates folder under the report culture:
            // the culture's own file, then the language's, then the plain one.
            string folder = Workspace.GetDataFolder(Workspace.SubFolderType.Templates);
            Directory.CreateDirectory(folder);
            string plain = Path.Combine(folder, "TestNote.xml");
            string french = Path.Combine(folder, "TestNote.fr.xml");
            File.WriteAllText(plain, "<note />");
            File.WriteAllText(french, "<note />");
            CultureInfo before = Culture.GetCurrentCulture(CultureType.ReportCulture);
            try
            {
                StringReplacer replacer = new StringReplacer { PathToTemplate = "TestNote.xml" };
                Culture.SetCurrentCulture(new CultureInfo("fr-BE"), CultureType.ReportCulture);
                Assert.Equal(french, replacer.PathToTemplateFull);
                Culture.SetCurrentCulture(new CultureInfo("de-DE"), CultureType.ReportCulture);
                Assert.Equal(plain, replacer.PathToTemplateFull);
            }
            finally
            {
                Culture.SetCurrentCulture(before, CultureType.ReportCulture);
                File.Delete(plain);
                File.Delete(french);
            }
        }

        [Fact]
        public void LocalizedTemplateIsAssembledFromItsParts()
        {
            // A template's include tags take the part files beside it; those that name no file
            // take the text that the culture's localization file gives the key, and stay as they
            // are where there is no localization file.
            string folder = Path.Combine(Path.GetTempPath(), "EC3.Tests.Reporting." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string report = Path.Combine(folder, "Note.xml");
                string localization = Path.Combine(folder, "Note{fr}.xml");
                File.WriteAllText(report, "<note><h1><include file=\"Title\" /></h1><include file=\"Part.xml\" /></note>");
                File.WriteAllText(Path.Combine(folder, "Part.xml"), "<part />");

                ReportLocalizator plain = new ReportLocalizator(report);
                plain.BuildReport();

                Assert.False(plain.UseLocalizationFiles);
                Assert.Equal("<note><h1><include file=\"Title\" /></h1><part /></note>", plain.ReportContent);

                File.WriteAllText(localization, "Title=Note de calcul");
                ReportLocalizator localizator = new ReportLocalizator(report, localization);
                localizator.BuildReport();

                Assert.True(localizator.UseLocalizationFiles);
                Assert.Equal("<note><h1>Note de calcul</h1><part /></note>", localizator.ReportContent);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void DynamicBlockIsRepeatedForEachRowOfTheNote()
        {
            // A dynamic block is sent once per row that the note's data holds, a header block once
            // more before them with index -1; a block the data doesn't hold is left out.
            StringReplacer note = new StringReplacer();
            note.AddDynamicBlock("Rows", new StringReplacer());
            note.AddDynamicBlock("Rows", new StringReplacer());
            List<HTMLElement> elements = new List<HTMLElement>();
            HTMLParser parser = new HTMLParser(elements.Add, note, new ReportLocalizator());

            parser.ParseXDocument(XDocument.Parse("<note><dynamic name=\"Rows\" type=\"header\"><row /></dynamic><dynamic name=\"Other\"><row /></dynamic></note>"));

            string[] opened = elements.Where(e => e.IsStartElement).Select(e => e.Name + (e["index"] != null ? "@" + e["index"] : "")).ToArray();
            Assert.Equal(new[] { "note", "dynamic@-1", "row", "dynamic@0", "row", "dynamic@1", "row" }, opened);
            Assert.Equal(opened.Length, elements.Count(e => e.IsEndElement));
        }
    }
}
