/*
 * Keeps three in-memory lists (bolt sizes, bolt grades and anchor grades) and hands them out
 * through getters. Initialize calls ReadDataFromDatabase, which looks in the bolts-and-anchors
 * data folder for two XML files. The first file goes to ReadBoltsDatabase, which fills sizes and
 * bolt grades; the second goes to ReadAnchorsDatabase, which fills anchor grades. Each reader
 * appends one object per matched XML node. Any list still empty after reading is then filled from
 * BoltUtils.
 */
namespace EC3.Data
{
    using BraveRex;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;

    public class BoltsAnchorsDatabase
    {
        /// <summary>
        /// Each list is created once and is only ever appended to, never cleared, so loading a
        /// second time adds a second copy of every entry.
        /// </summary>
        private List<Bolt> bolts = new List<Bolt>();
        private List<BoltClass> boltsClass = new List<BoltClass>();
        private List<BoltClass> anchorsClass = new List<BoltClass>();

        /// <summary>
        /// Returns the list itself rather than a copy, so a caller that adds or removes entries
        /// changes what every other reader of this database sees.
        /// </summary>
        public List<Bolt> Bolts
        {
            get { return this.bolts; }
        }

        public List<BoltClass> BoltsClass
        {
            get { return this.boltsClass; }
        }

        public List<BoltClass> AnchorsClass
        {
            get { return this.anchorsClass; }
        }

        /// <summary>
        /// Reads two node sets from one XML file: the first becomes Bolt size records in bolts, the
        /// second becomes BoltClass grades in boltsClass.
        /// </summary>
        private void ReadBoltsDatabase(string fileName)
        {
            XmlDocument document;
            XmlNodeList list;
            Bolt bolt;
            string name;
            double diameter;
            double headDiag;
            double headHeight;
            double key;
            double threadPitch;
            double sectionEff;
            double nutHeight;
            double cleatThick;
            double plastLim;
            double tensRes;
            BoltClass boltClass;
            // When this check with argument 1000 returns false, nothing is read and the lists keep
            // their current contents; if they are empty, Initialize then supplies defaults.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1000))
            {
                return;
            }
            document = new XmlDocument();
            // Load throws if the file is not well-formed XML, and nothing in this class catches
            // that, so the exception reaches whoever called Initialize or ReadDataFromDatabase.
            document.Load(fileName);
            list = document.SelectNodes(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13630));
            foreach (XmlNode node in list)
            {
                // The XmlNode indexer returns the first child element with that name, or null. A
                // node missing any expected child therefore throws a NullReferenceException on
                // InnerText, after the earlier nodes have already been added.
                name = node[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13674)].InnerText;
                diameter = Culture.StringObjectToDouble(node[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13686)].InnerText, Culture.CurrentCulture.NumberFormat);
                headDiag = Culture.StringObjectToDouble(node[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13706)].InnerText, Culture.CurrentCulture.NumberFormat);
                headHeight = Culture.StringObjectToDouble(node[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13726)].InnerText, Culture.CurrentCulture.NumberFormat);
                // sectionEff is read before key, but each value is assigned to its own property
                // below, so this reading order has no effect on the result.
                sectionEff = Culture.StringObjectToDouble(node[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13750)].InnerText, Culture.CurrentCulture.NumberFormat);
                key = Culture.StringObjectToDouble(node[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13774)].InnerText, Culture.CurrentCulture.NumberFormat);
                threadPitch = Culture.StringObjectToDouble(node[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13784)].InnerText, Culture.CurrentCulture.NumberFormat);
                nutHeight = Culture.StringObjectToDouble(node[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13810)].InnerText, Culture.CurrentCulture.NumberFormat);
                cleatThick = Culture.StringObjectToDouble(node[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13832)].InnerText, Culture.CurrentCulture.NumberFormat);
                bolt = new Bolt();
                bolt.Name = name;
                bolt.Diameter = diameter;
                bolt.HeadDiag = headDiag;
                bolt.HeadHeight = headHeight;
                bolt.Key = key;
                bolt.ThreadPitch = threadPitch;
                bolt.SectionEff = sectionEff;
                bolt.NutHeight = nutHeight;
                bolt.CleatThick = cleatThick;
                // Names are not checked for duplicates; every matched node adds its own entry, in
                // document order.
                this.bolts.Add(bolt);
            }
            // The second query runs on the same loaded document; only a name and two numeric
            // values are taken from each matched node.
            list = document.SelectNodes(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13856));
            foreach (XmlNode node2 in list)
            {
                name = node2[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13910)].InnerText;
                plastLim = Culture.StringObjectToDouble(node2[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13922)].InnerText, Culture.CurrentCulture.NumberFormat);
                tensRes = Culture.StringObjectToDouble(node2[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13942)].InnerText, Culture.CurrentCulture.NumberFormat);
                boltClass = new BoltClass();
                boltClass.Name = name;
                boltClass.PlastLim = plastLim;
                boltClass.TensRes = tensRes;
                this.boltsClass.Add(boltClass);
            }
        }

        /// <summary>
        /// Follows the same pattern as ReadBoltsDatabase, but reads a single node set, and its
        /// entries reuse the BoltClass type for anchor grades.
        /// </summary>
        private void ReadAnchorsDatabase(string fileName)
        {
            XmlDocument document;
            string name;
            double plastLim;
            double tensRes;
            XmlNodeList list;
            BoltClass anchorClass;
            // This is the same kind of check as in the bolt reader, with argument 1004; a false
            // result leaves anchorsClass untouched.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1004))
            {
                return;
            }
            document = new XmlDocument();
            document.Load(fileName);
            list = document.SelectNodes(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(13960));
            foreach (XmlNode node in list)
            {
                name = node[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14022)].InnerText;
                plastLim = Culture.StringObjectToDouble(node[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14034)].InnerText, Culture.CurrentCulture.NumberFormat);
                tensRes = Culture.StringObjectToDouble(node[OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14054)].InnerText, Culture.CurrentCulture.NumberFormat);
                anchorClass = new BoltClass();
                anchorClass.Name = name;
                anchorClass.PlastLim = plastLim;
                anchorClass.TensRes = tensRes;
                this.anchorsClass.Add(anchorClass);
            }
        }

        /// <summary>
        /// Loads the database files; a list that none of them fills gets the built-in sizes and
        /// grades of BoltUtils.
        /// </summary>
        public void Initialize()
        {
            // Reading runs first so the fallbacks below fill only the lists the files left empty.
            // A list that gets even one entry from a file receives no defaults.
            this.ReadDataFromDatabase();
            if (this.bolts.Count == 0)
            {
                BoltDiameterList sizes = new BoltDiameterList();
                BoltUtils.FillBoltList(sizes);
                this.bolts.AddRange(sizes.Items);
            }
            if (this.boltsClass.Count == 0)
            {
                BoltClassList grades = new BoltClassList();
                BoltUtils.FillBoltClassList(grades);
                this.boltsClass.AddRange(grades.Items);
            }
            if (this.anchorsClass.Count == 0)
            {
                // Anchor grades fall back to the same grade set BoltUtils.FillBoltClassList gives
                // bolt grades. A fresh BoltClassList is filled here, so anchorsClass and
                // boltsClass are not built from one list object.
                BoltClassList grades = new BoltClassList();
                BoltUtils.FillBoltClassList(grades);
                this.anchorsClass.AddRange(grades.Items);
            }
        }

        /// <summary>
        /// Can be called on its own, without Initialize. It only appends to the existing lists and
        /// applies no defaults.
        /// </summary>
        public void ReadDataFromDatabase()
        {
            string filename = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14072);
            // Both file names are combined with this same folder. A file that does not exist is
            // skipped without any error, leaving its lists as they were.
            string initialDirectory = Workspace.GetDataFolder(Workspace.SubFolderType.BoltsAnchors);
            string path = Path.Combine(initialDirectory, filename);
            if (File.Exists(path))
            {
                this.ReadBoltsDatabase(path);
            }
            // The anchor file is checked independently of the bolt file, so either one can be
            // present without the other.
            filename = OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(14110);
            path = Path.Combine(initialDirectory, filename);
            if (File.Exists(path))
            {
                this.ReadAnchorsDatabase(path);
            }
        }
    }
}
