/*
 * Keeps an ordered list of named StringReplacer blocks for a calculation note and mirrors list
 * changes into the tagged sections of the CalcNotePage's full and simple FlowDocuments when
 * preview is partial. By the code's layout, the first block is the header and the last is the
 * footer. Selecting a block restyles the matching sections in both documents, raises
 * CurrentBlockChanged, scrolls the rich text box and raises property changes that drive the move
 * and remove flags. Adding, renaming, moving and removing blocks all work by name lookups over
 * mReplacers. SaveNotes writes a length-prefixed record of each section's image names and then the
 * full and simple contents, while LoadPreviewSection turns an RTF stream into one tagged section
 * of a target document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using BraveRex.Converters;
using BraveRex.Data;
using Section = System.Windows.Documents.Section;
using BraveRex.Data.Personalization;
using BraveRex.Properties;

namespace BraveRex.Reporting
{
    /// <summary>
    /// Signature of CurrentBlockChanged; SetCurrentBlock passes the previous and the new block
    /// name, and either of them may be null when nothing is or will be selected.
    /// </summary>
    public delegate void EventChangeCurrentBlock(string oldBlock, string newBlock);

    /// <summary>
    /// <see cref="ReportFactory"/> is the base class 
    /// which handles contents of notes and preview.
    /// </summary>
    public partial class ReportFactory : BaseData, IEnumerable<StringReplacer>
    {
        /// <summary>
        /// Value kept in typeRep; IsTextSharp and IsMigraDoc compare against it, and torNone is the
        /// field's starting value until the protected constructor or TypeRep sets another.
        /// </summary>
        public enum eTypeOfReport
        {
            torNone,
            torTextSharp,
            torMigraDoc
        }

        [Serializable]
        public partial class SectionInfo
        {
            private string name;
            private ObservableCollection<string> images;

            /// <summary>
            /// A new entry starts with an empty image list; SaveNotes fills it with the Tag strings
            /// of the images found in the section named here.
            /// </summary>
            public SectionInfo(string name)
            {
                this.name = name;
                images = new ObservableCollection<string>();
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public ObservableCollection<string> Images
            {
                get { return images; }
                // The setter is protected, so outside code can only change the contents of the
                // list, not swap the collection itself.
                protected set { images = value; }
            }
        }

        /// <summary>
        /// Lets a notes file's section list (SaveNotes writes it) create only the types that the
        /// list holds: SectionInfo and the collections of it and of its image names.
        /// </summary>
        protected sealed class SectionInfoBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Checked by exact Type equality, so a closed generic over another element type
            /// (List&lt;int&gt;, for example) or a subclass of SectionInfo is refused.
            /// </summary>
            private static readonly Type[] NotesTypes = { typeof(SectionInfo), typeof(ObservableCollection<SectionInfo>), typeof(ObservableCollection<string>), typeof(List<SectionInfo>), typeof(List<string>) };

            /// <summary>
            /// Resolves the serialized name against its assembly; for a nested generic type it
            /// checks the enclosing generic closed over the same arguments, so a helper nested in
            /// ObservableCollection&lt;string&gt; is judged as ObservableCollection&lt;string&gt;.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                // A collection's nested helper (ObservableCollection's monitor) comes with it.
                Type holder = type != null && type.IsNested && type.IsGenericType ? type.DeclaringType.MakeGenericType(type.GetGenericArguments()) : type;
                // A name that does not resolve, or a type outside the list, throws
                // SerializationException, which ends the deserialization; when the check passes,
                // the resolved type itself is returned rather than the holder.
                if (holder == null || Array.IndexOf(NotesTypes, holder) < 0)
                    throw new System.Runtime.Serialization.SerializationException(typeName);
                return type;
            }
        }

        #region fields
        /// <summary>
        /// Internal so that code in the same assembly can set it directly; otherwise the protected
        /// constructor or the TypeRep setter sets it.
        /// </summary>
        internal eTypeOfReport typeRep = eTypeOfReport.torNone;
        public event EventChangeCurrentBlock CurrentBlockChanged;

        protected bool isArialInitialized;

        #region Section names

        public static readonly string HeaderSectionName;
        public static readonly string FooterSectionName;
        public static readonly string FullDocName;
        public static readonly string SimpleDocName;
        public static readonly string LogoName;

        #endregion

        /// <summary>
        /// Chooses the object that parses sub- and superscript elements in LoadPreviewSection:
        /// Preview when true, CalcNotePage when false.
        /// </summary>
        protected bool mIsPreviewPageMode = false;

        /// <summary>
        /// The replacer which contains information about currently processed replacer.
        /// It is parsed in preview mode.
        /// </summary>
        protected StringReplacer mPreviewReplacer = null;

        /// <summary>
        /// Use <c>Replacers</c> property to access to this variable.
        /// </summary>
        protected ObservableCollection<StringReplacer> mReplacers = new ObservableCollection<StringReplacer>();

        /// <summary>
        /// Use <c>CurrentReplacer</c> property to access to this variable.
        /// </summary>
        protected StringReplacer curReplacer = null;

        /// <summary>
        /// Non-touchable collection of removed replacers.
        /// </summary>
        protected List<StringReplacer> mRemovedReplacers = new List<StringReplacer>();

        /// <summary>
        /// Holds the internal name of the selected block, or null when nothing is selected;
        /// SetCurrentBlock assigns it in this class, and IsMovableUp, IsMovableDown and IsRemovable
        /// read it.
        /// </summary>
        protected string mCurrentBlock = null;

        /// <summary>
        /// When true, LoadPreviewSection drops the paragraphs of a multi-block RTF load and keeps
        /// only the other blocks, such as tables.
        /// </summary>
        protected bool isHeaderOrFooter = false;

        /// <summary>
        /// Use <c>CalcNotePage</c> property to access to this variable.
        /// </summary>
        private CalculationNotePage calcNotePage;

        /// <summary>
        /// Backs both Preview and PreviewPage, so setting either property replaces the same object.
        /// </summary>
        private IPreview preview;

        /// <summary>
        /// Use <c>Images</c> property to access to this variable.
        /// </summary>
        private static ImageStore images;

        /// <summary>
        /// Use <c>PreviewModeIsPartial</c> property to access to this variable.
        /// </summary>
        private bool previewModeIsPartial = false;

        /// <summary>
        /// Use <c>PathToPDF</c> property to access to this variable.
        /// </summary>
        private string pathToPDF;

        /// <summary>
        /// Use <c>PathToRTF</c> property to access to this variable.
        /// </summary>
        private string pathToRTF;

        /// <summary>
        /// Use <c>Personalization</c> property to access to this variable.
        /// </summary>
        private PersonalizationData personalization = null;
        private SolidColorBrush backgroundColor = new SolidColorBrush(Colors.White);
        private SolidColorBrush highlightColor = new SolidColorBrush(Colors.WhiteSmoke);

        #endregion fields

        /// <summary>
        /// Runs once per type before first use, so every ReportFactory instance shares a single
        /// ImageStore.
        /// </summary>
        static ReportFactory()
        {
            Images = new ImageStore();
        }

        /// <summary>
        /// Subscribing here makes every add, remove, replace or move on mReplacers raise a
        /// "Replacers" property change through ReplacersChanged.
        /// </summary>
        public ReportFactory()
        {
            mReplacers.CollectionChanged += ReplacersChanged;
        }

        protected ReportFactory(eTypeOfReport typeOfReport) : this()
        {
            typeRep = typeOfReport;
        }

        #region Properties
        #region Reporting system features

        public eTypeOfReport TypeRep
        {
            get { return typeRep; }
            set { typeRep = value; }
        }

        public bool IsTextSharp()
        {
            return this.TypeRep == eTypeOfReport.torTextSharp;
        }

        public bool IsMigraDoc()
        {
            return this.TypeRep == eTypeOfReport.torMigraDoc;
        }
        #endregion

        /// <summary>
        /// Gets the calculation note page.
        /// </summary>
        /// <value>The calculation note page.</value>
        public CalculationNotePage CalcNotePage
        {
            get { return calcNotePage; }
            set { calcNotePage = value; }
        }

        public IPreview Preview
        {
            get { return preview; }
            set { preview = value; }
        }

        /// <summary>
        /// Gets the PreviewPage window object.
        /// </summary>
        /// <value>The PreviewPage window object.</value>
        public PreviewPage PreviewPage
        {
            // Yields null when the preview set is some other IPreview implementation.
            get { return preview as PreviewPage; }
            set { preview = value; }
        }

        /// <summary>
        /// Gets the Images of all notes.
        /// </summary>
        /// <value>The Images.</value>
        public static ImageStore Images
        {
            get { return images; }
            private set { images = value; }
        }

        /// <summary>
        /// Gets a value indicating whether Preview Mode is partial.
        /// </summary>
        /// <value>
        ///     If <c>true</c> then part of the document is parsed and shown in preview, otherwise
        ///     the whole document is parsed and shown in preview.
        /// </value>
        public bool PreviewModeIsPartial
        {
            get { return previewModeIsPartial; }
            set { previewModeIsPartial = value; }
        }

        /// <summary>
        /// Gets or sets the path to PDF. 
        /// Contains path of file for PDF document constructing.
        /// </summary>
        /// <value>The path to PDF. If <c>null</c>, then file .pdf is not created.</value>
        public string PathToPDF
        {
            get { return pathToPDF; }
            set { pathToPDF = value; }
        }

        /// <summary>
        /// Gets or sets the path to RTF. 
        /// Contains path of file for RTF document constructing.
        /// </summary>
        /// <value>The path to RTF. If <c>null</c>, then file .rtf is not created.</value>
        public string PathToRTF
        {
            get { return pathToRTF; }
            set { pathToRTF = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether report is changed by user
        /// </summary>
        /// <value><c>true</c> if is personalization changed; otherwise, <c>false</c>.</value>
        public bool IsPersonalisationChanged
        {
            // With no personalization the flag reads false and writes are dropped.
            get { return Personalization == null ? false : Personalization.IsChanged; }
            set { if (Personalization != null) Personalization.IsChanged = value; }
        }

        /// <summary>
        /// Gets the personalization.
        /// </summary>
        /// <value>The personalization.</value>
        public PersonalizationData Personalization
        {
            get { return personalization; }
            set { personalization = value; }
        }
        #endregion Properties

        #region Methods

        #region Font registry locator

        /// <summary>
        /// Gets the font folder path.
        /// </summary>
        public static string GetFontFolderPath()
        {
            // The shell call writes the folder path into this 255-character buffer, and the method
            // returns whatever text the buffer then holds.
            StringBuilder sb = new StringBuilder(255);
            SHGetSpecialFolderPath(IntPtr.Zero, sb, CLSID_FONTS, 0);
            return sb.ToString();
        }

        /// <summary>
        /// Native shell entry point; the folder is chosen by the constant below, with no owner
        /// window (hWnd zero) and no creation flag.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderPath")]
        private static extern int SHGetSpecialFolderPath(IntPtr hWnd, StringBuilder lpszPath, int nFolder, int fCreate);
        private const int CLSID_FONTS = 0x14;

        #endregion Font registry locator

        public void ReplacersChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("Replacers");
        }

        #region Static sections and headers\footers members

        /// <summary>
        /// Returns the derived MigraDoc implementation typed as this base class, so callers use
        /// only the members declared here.
        /// </summary>
        public static ReportFactory CreateMigraDocReport()
        {
            return new rMigraDoc.ReportFactory();
        }

        #endregion Static sections and headers\footers members

        #region IEnumerable<StringReplacer> Members

        /// <summary>
        /// Yields straight from the live collection, so adding or removing replacers while the
        /// enumeration is running makes the collection's enumerator throw
        /// InvalidOperationException.
        /// </summary>
        public IEnumerator<StringReplacer> GetEnumerator()
        {
            foreach (StringReplacer replacer in mReplacers)
                yield return replacer;
        }

        #endregion IEnumerable<StringReplacer> Members

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion IEnumerable Members

        #region Sections and headers\footers members

        /// <summary>
        ///     Finds Section by position.
        /// </summary>
        /// <param name="i">Position.</param>
        public StringReplacer this[int i]
        {
            // Index access with no bounds check of its own; an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException from the collection.
            get { return mReplacers[i]; }
            set { mReplacers[i] = value; }
        }

        /// <summary>
        ///     Finds Section by name.
        ///     Considers the register of letters.
        /// </summary>
        /// <param name="name">Name of searched Section.</param>
        public StringReplacer this[string name]
        {
            // Linear search with ordinal, case-sensitive comparison; it returns the first match or
            // null, so "Intro" does not find "intro".
            get
            {
                StringReplacer replacer = null;

                for (int c = 0; c < mReplacers.Count; c++)
                {
                    replacer = mReplacers[c];

                    if (String.Equals(replacer.Name, name))
                        return replacer;
                }

                return null;
            }
            // The assigned replacer must carry the same name as the key; this["A"] = a replacer
            // named "B" is silently ignored. A match is replaced in place, keeping its position,
            // and otherwise the value is appended.
            set
            {
                int pos = -1;

                for (int c = 0; c < mReplacers.Count; c++)
                {
                    if (String.Equals(mReplacers[c].Name, name))
                    {
                        pos = c;
                        break;
                    }
                }

                if (!String.Equals(value.Name, name))
                    return;

                if (pos == -1)
                    mReplacers.Add(value);
                else
                    mReplacers[pos] = value;
            }
        }

        public SolidColorBrush BackgroundColor
        {
            get { return this.backgroundColor; }
            set { this.backgroundColor = value; }
        }

        public SolidColorBrush HighlightColor
        {
            get { return this.highlightColor; }
            set { this.highlightColor = value; }
        }

        /// <summary>
        ///     Sets current section.
        /// </summary>
        /// <param name="name">Name of searched Section.</param>
        public bool SetCurrentBlock(string name)
        {
            // Asking again for the selected name returns false with no side effects; a null name
            // with nothing selected still goes through the whole routine.
            string oldBlock = CurrentBlockName;

            if (oldBlock != null && String.Equals(oldBlock, name))
                return false;

            FlowDocument fd;

            // Pass 0 handles FullDoc and pass 1 handles SimpleDoc, so both views show the same
            // selection; both documents must already exist or the Blocks access throws.
            for (int c = 0; c < 2; c++)
            {
                if (c == 0)
                {
                    fd = this.CalcNotePage.FullDoc;
                }
                else
                {
                    fd = this.CalcNotePage.SimpleDoc;
                }

                Section[] sections = fd.Blocks.Sections();

                for (int i = 0; i < sections.Length; i++)
                {
                    // Only the new and the old sections change style; other sections keep theirs.
                    // A Style lookup that finds no resource assigns null.
                    if (name != null && String.Equals((string)sections[i].Tag, name))
                    {
                        sections[i].Style = CalcNotePage.Resources["focusRichTextBoxSection"] as Style;
                    }
                    else if (oldBlock != null && String.Equals((string)sections[i].Tag, oldBlock))
                    {
                        sections[i].Style = CalcNotePage.Resources["normalRichTextBoxSection"] as Style;
                    }
                }
            }

            // The field is updated before the event and the property changes so handlers and
            // bindings read the new selection; ScrollToBlock returns at once for null.
            this.mCurrentBlock = name;

            if (CurrentBlockChanged != null)
            {
                CurrentBlockChanged(oldBlock, name);
            }

            ScrollToBlock(name);

            // The three flags are computed from mCurrentBlock, so they are raised here for
            // bindings to read them again.
            OnPropertyChanged("CurrentBlock");
            OnPropertyChanged("IsMovableUp");
            OnPropertyChanged("IsMovableDown");
            OnPropertyChanged("IsRemovable");

            return true;
        }

        /// <summary>
        /// Gets the current block.
        /// </summary>
        /// <value>Name of the current block.</value>
        public string CurrentBlockName
        {
            get { return mCurrentBlock; }
        }

        /// <summary>
        /// Gets the blocks name list.
        /// </summary>
        public ObservableCollection<string> GetBlocksNameList()
        {
            // Returns a fresh copy in list order, so callers can change it without touching
            // mReplacers; BlockNames relies on that to overwrite its ends.
            ObservableCollection<string> list = new ObservableCollection<string>();

            for (int i = 0, count = mReplacers.Count; i < count; i++)
                list.Add(mReplacers[i].Name);

            return list;
        }

        public void ScrollToCurrentBlock()
        {
            ScrollToBlock(this.CurrentBlockName);
        }

        /// <summary>
        ///     Scroll to block.
        /// </summary>
        /// <param name="name">Name of block.</param>
        public void ScrollToBlock(string name)
        {
            // Looks only at the document that richTextBox1 currently shows and acts on the first
            // section whose Tag matches; no match leaves the view unchanged.
            if (name == null)
                return;

            Section[] sections = CalcNotePage.richTextBox1.Document.Blocks.Sections();
            int secCount = sections.Length;

            for (int count = 0; count < secCount; count++)
            {
                if (String.Equals((string)sections[count].Tag, name))
                {
                    TextPointer tp = sections[count].ContentStart;

                    // The character rectangle lies in the box's viewport coordinates, so adding
                    // VerticalOffset turns it into an absolute offset: top 120 with offset 300
                    // scrolls to 420, putting the section start at the top.
                    Rect offsetRect = tp.GetCharacterRect(LogicalDirection.Forward);

                    this.CalcNotePage.richTextBox1.Focus();
                    this.CalcNotePage.richTextBox1.CaretPosition = tp;

                    double offset = offsetRect.Top + this.CalcNotePage.richTextBox1.VerticalOffset;

                    this.CalcNotePage.richTextBox1.ScrollToVerticalOffset(offset);

                    return;
                }
            }
        }

        /// <summary>
        ///      Renames the block.
        /// </summary>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        public void RenameBlock(string from, string to)
        {
            // A null name on either side does nothing; an existing block already named `to` is
            // removed first through RemoveReplacer, which records it as removed and drops its
            // sections.
            if (from == null || to == null)
                return;

            StringReplacer r1 = null, r2 = null;

            r2 = this[to];

            if (r2 != null)
            {
                RemoveReplacer(to);
            }

            r1 = this[from];

            if (r1 != null)
            {
                // OldName keeps the previous name on the replacer itself.
                r1.OldName = from;
                r1.Name = to;
            }

            // Section tags are renamed only in partial preview, where the documents are built from
            // sections tagged by block name.
            if (PreviewModeIsPartial)
            {
                Section s = null;
                if (FlowDocumentExtentions.ContainSection(CalcNotePage.FullDoc.Blocks,
                                                          from, out s))
                {
                    s.Tag = to;
                }
                if (FlowDocumentExtentions.ContainSection(CalcNotePage.SimpleDoc.Blocks,
                                                          from, out s))
                {
                    s.Tag = to;
                }
            }

            // The selection follows the rename so the highlight and CurrentBlockName stay on the
            // same block under its new name.
            if (CurrentBlockName != null)
            {
                if (String.Equals(CurrentBlockName, from))
                {
                    SetCurrentBlock(to);
                }
            }

            OnPropertyChanged("BlockNames");
        }

        public bool GenerateBlock(StringReplacer replacer)
        {
            // A null replacer or one without a name returns false; missing documents are built
            // through CheckFullSimpleMode before anything is inserted.
            if (replacer == null)
                return false;

            if (this.CalcNotePage.FullDoc == null || this.CalcNotePage.SimpleDoc == null)
                this.CalcNotePage.CheckFullSimpleMode();

            string name = replacer.Name;
            string oldname = replacer.OldName;

            if (name == null)
                return false;

            // Renaming first applies a changed name to the list and to the section tags before the
            // replacer is inserted by its new name.
            if (oldname != null && oldname != name)
            {
                RenameBlock(oldname, name);
            }

            // The insert keeps an existing block's position or places a new one before the footer;
            // the preview is then regenerated through the virtual hook.
            InsertReplacerBeforeFooter(replacer);

            GeneratePreviewDocument();

            return true;
        }

        public void RemoveBlock(string name)
        {
            RemoveReplacer(name);
        }

        public ObservableCollection<string> BlockNames
        {
            // Shows the localized Header and Footer text at the two ends; [hdr, A, B, ftr] reads
            // [Header, A, B, Footer]. A single block keeps its own name.
            get
            {
                ObservableCollection<string> names = GetBlocksNameList();

                if (names.Count > 1)
                {
                    names[0] = Resources.Header;
                    names[names.Count - 1] = Resources.Footer;
                }

                return names;
            }
        }

        public string CurrentBlock
        {
            // Converts between the localized text the UI shows and the internal section name;
            // setting the selected value again changes nothing, since SetCurrentBlock returns
            // early.
            get { return SectionNameToLocalized(CurrentBlockName); }
            set { SetCurrentBlock(LocalizedToSectionName(value)); }
        }

        /// <summary>
        /// Both mappings compare exact strings and pass any other name through unchanged, so a body
        /// block named like a localized label would be mapped too.
        /// </summary>
        public static string LocalizedToSectionName(string sectionName)
        {
            string name;

            if (String.Equals(sectionName, Resources.Header))
                name = ReportFactory.HeaderSectionName;
            else if (String.Equals(sectionName, Resources.Footer))
                name = ReportFactory.FooterSectionName;
            else
                name = sectionName;

            return name;
        }

        public static string SectionNameToLocalized(string sectionName)
        {
            string name;

            if (String.Equals(sectionName, ReportFactory.HeaderSectionName))
                name = Resources.Header;
            else if (String.Equals(sectionName, ReportFactory.FooterSectionName))
                name = Resources.Footer;
            else
                name = sectionName;

            return name;
        }

        public bool IsMovableUp
        {
            get
            {
                // True only for body blocks after the first body block: with [hdr, A, B, C, ftr]
                // (Count 5), B at 2 and C at 3 qualify, while A, the header, the footer and a
                // missing selection (-1) do not.
                int pos = GetPosByName(mCurrentBlock);

                return pos > 1 ? (pos < Count - 1 ? true : false) : false;
            }
        }

        public bool IsMovableDown
        {
            get
            {
                // True for body blocks before the last body block: with [hdr, A, B, C, ftr], A at
                // 1 and B at 2 qualify, and C at 3 fails because 3 is not below Count - 2.
                int pos = GetPosByName(mCurrentBlock);

                return pos > 0 ? (pos < Count - 2 ? true : false) : false;
            }
        }

        public bool IsRemovable
        {
            get
            {
                // True for every position from 1 to Count - 2, so the header, the footer and a
                // missing selection cannot be removed through the UI flag.
                int pos = GetPosByName(mCurrentBlock);

                return pos > 0 ? (pos < Count - 1 ? true : false) : false;
            }
        }

        /// <summary>
        ///     Adds the section.
        /// </summary>
        /// <param name="replacer">Appending section.</param>
        public void AddReplacer(StringReplacer replacer)
        {
            // A null replacer is ignored; a name already present is replaced in place and keeps
            // its position, and a new name is appended after the last entry. No document section
            // is touched here.
            if (replacer == null)
                return;

            for (int i = 0; i < mReplacers.Count; i++)
            {
                if (string.Equals(mReplacers[i].Name, replacer.Name))
                {
                    mReplacers[i] = replacer;
                    return;
                }
            }

            mReplacers.Add(replacer);
        }

        /// <summary>
        ///     Returns number of available replacers.
        /// </summary>
        public int Count
        {
            get { return mReplacers.Count; }
        }

        /// <summary>
        ///     Finds whether name of block is present in collection and returns replacer.
        ///     Saves the register of letters.
        /// </summary>
        /// <param name="name">S</param>
        public bool Contains(string name, out StringReplacer rep)
        {
            // First ordinal, case-sensitive match; String.Equals(null, null) is true, so a null
            // name matches a replacer whose Name is null.
            rep = null;

            for (int i = 0; i < mReplacers.Count; i++)
            {
                if (String.Equals(mReplacers[i].Name, name))
                {
                    rep = mReplacers[i];
                    break;
                }
            }

            return rep != null;
        }

        /// <summary>
        ///     Finds whether name of block is present in collection.
        ///     Saves the register of letters.
        /// </summary>
        /// <param name="name">S</param>
        public bool Contains(string name)
        {
            return Contains(name, out StringReplacer rep);
        }

        /// <summary>
        ///     Removes replacer using replacer name.
        /// </summary>
        /// <param name="name">Replacer`s name.</param>
        public bool RemoveReplacer(string name)
        {
            // Removes only the first match, records it in mRemovedReplacers and, when it was
            // selected, picks the block that slid into its index: removing A from [hdr, A, B, ftr]
            // selects B.
            StringReplacer replacer = null;
            string block = null;

            for (int c = 0; c < mReplacers.Count; c++)
            {
                if (String.Equals(mReplacers[c].Name, name))
                {
                    string current = CurrentBlockName;

                    replacer = mReplacers[c];

                    mReplacers.RemoveAt(c);

                    mRemovedReplacers.Add(replacer);

                    // If the removed block was last, or was not the selection, the current name is
                    // passed back unchanged, and SetCurrentBlock treats it as no change.
                    if (current != null && String.Equals(current, name) && c < mReplacers.Count)
                        block = this[c].Name;
                    else
                        block = current;

                    break;
                }
            }

            // Sections are dropped from both documents only when something was actually removed
            // and the preview is partial.
            if (PreviewModeIsPartial && replacer != null)
            {
                FlowDocumentExtentions.RemoveSection(this.CalcNotePage.FullDoc.Blocks, name);
                FlowDocumentExtentions.RemoveSection(this.CalcNotePage.SimpleDoc.Blocks, name);
            }

            if (block != null)
                CurrentBlock = block;

            return replacer != null;
        }

        /// <summary>
        /// Removes replacer using his position in <see cref="ReportFactory.mReplacers"/> collection.
        /// </summary>
        /// <param name="pos">The position.</param>
        public bool RemoveReplacer(int pos)
        {
            // An index outside 0..Count-1 removes nothing and returns false; unlike the name
            // overload, removing the selected block clears the selection (null) instead of moving
            // it to a neighbour.
            StringReplacer rep = null;
            string block = null;

            if (pos < mReplacers.Count && pos > -1)
            {
                block = CurrentBlockName;

                rep = mReplacers[pos];

                mReplacers.RemoveAt(pos);

                mRemovedReplacers.Add(rep);

                if (block != null && String.Equals(rep.Name, block))
                {
                    SetCurrentBlock(null);
                }
            }

            if (PreviewModeIsPartial && rep != null)
            {
                FlowDocumentExtentions.RemoveSection(this.CalcNotePage.FullDoc.Blocks, rep.Name);
                FlowDocumentExtentions.RemoveSection(this.CalcNotePage.SimpleDoc.Blocks, rep.Name);
            }

            return rep != null;
        }

        /// <summary>
        ///     Removes all replacers from the collection.
        /// </summary>
        public void RemoveAllReplacers()
        {
            // The removed-replacers history is cleared too; in partial preview every block of both
            // documents goes, not only tagged sections. mCurrentBlock is left as it was.
            mReplacers.Clear();

            mRemovedReplacers.Clear();

            if (PreviewModeIsPartial)
            {
                CalcNotePage.FullDoc.Blocks.Clear();
                CalcNotePage.SimpleDoc.Blocks.Clear();
            }
        }

        public int GetPosByName(string name)
        {
            // Ordinal, case-sensitive search returning the first index, or -1 when the name is
            // absent.
            for (int pos = 0; pos < mReplacers.Count; pos++)
            {
                if (String.Equals(mReplacers[pos].Name, name))
                    return pos;
            }

            return -1;
        }

        public void MoveReplacerUp(string name)
        {
            // Works as remove-then-insert one slot earlier: moving B in [hdr, A, B, ftr] from 2
            // gives [hdr, B, A, ftr]. The guard is only pos > 0; keeping B below the header falls
            // to callers that check IsMovableUp.
            string block = mCurrentBlock;
            int pos = GetPosByName(name);
            StringReplacer rep = null;

            if (pos > 0)
            {
                rep = RemoveReplacerWithoutSection(pos);
                InsertReplacer(pos - 1, rep);
            }

            if (PreviewModeIsPartial)
            {
                FlowDocumentExtentions.MoveSectionUp(CalcNotePage.FullDoc.Blocks, name);
                FlowDocumentExtentions.MoveSectionUp(CalcNotePage.SimpleDoc.Blocks, name);
            }

            // Reassigns the saved selection name; since it has not changed, SetCurrentBlock
            // returns early without restyling.
            CurrentBlock = block;
        }

        public void MoveReplacerDown(string name)
        {
            string block = mCurrentBlock;
            int pos = GetPosByName(name);
            StringReplacer rep = null;

            // Removing at pos and inserting at pos + 1 in the shortened list swaps with the next
            // entry: A at 1 in [hdr, A, B, ftr] becomes [hdr, B, A, ftr].
            if (pos > 0 && pos < mReplacers.Count - 1)
            {
                rep = RemoveReplacerWithoutSection(pos);
                InsertReplacer(pos + 1, rep);
            }

            if (PreviewModeIsPartial)
            {
                FlowDocumentExtentions.MoveSectionDown(CalcNotePage.FullDoc.Blocks, name);
                FlowDocumentExtentions.MoveSectionDown(CalcNotePage.SimpleDoc.Blocks, name);
            }

            CurrentBlock = block;
        }

        #region Low level methods

        /// <summary>
        /// Low-level removal: nothing is recorded in mRemovedReplacers, and sections and selection
        /// are left alone; an index out of range returns null.
        /// </summary>
        protected StringReplacer RemoveReplacerWithoutSection(int pos)
        {
            StringReplacer rep = null;

            if (pos < mReplacers.Count && pos > -1)
            {
                rep = mReplacers[pos];
                mReplacers.RemoveAt(pos);
            }

            return rep;
        }

        /// <summary>
        /// Removes only the first entry whose name matches, with the same side-effect-free
        /// behaviour as the index overload.
        /// </summary>
        protected StringReplacer RemoveReplacerWithoutSection(string name)
        {
            StringReplacer rep = null;
            int pos = 0;

            while (true)
            {
                if (pos >= mReplacers.Count)
                    break;

                if (String.Equals(mReplacers[pos].Name, name))
                {
                    rep = mReplacers[pos];
                    mReplacers.RemoveAt(pos);
                    break;
                }

                pos++;
            }

            return rep;
        }

        public void InsertReplacer(int pos, StringReplacer rep)
        {
            // Keeps names unique: an entry with the same name, and in partial preview its
            // sections, is removed before inserting.
            if (Contains(rep.Name))
            {
                RemoveReplacerWithoutSection(rep.Name);

                if (PreviewModeIsPartial)
                {
                    FlowDocumentExtentions.RemoveSection(this.CalcNotePage.FullDoc.Blocks, rep.Name);
                    FlowDocumentExtentions.RemoveSection(this.CalcNotePage.SimpleDoc.Blocks, rep.Name);
                }
            }

            // The index is checked against the shortened list; out of range returns without
            // inserting, after any same-name entry was already removed.
            if (pos < 0 || pos > mReplacers.Count)
                return;

            mReplacers.Insert(pos, rep);
        }

        /// <summary>
        ///     Inserts the replacer before footer.
        /// </summary>
        /// <param name="rep">Replacer.</param>
        public void InsertReplacerBeforeFooter(StringReplacer rep)
        {
            // Cases: an empty list takes the replacer; an existing name is removed with
            // RemoveReplacer(pos) and put back at the same index; a new name goes before a last
            // entry named FooterSectionName, or is appended otherwise. Adding B to [hdr, A, ftr]
            // gives [hdr, A, B, ftr].
            int pos = -1;

            StringReplacer headerFooter = null;

            // if this is the first element
            if (mReplacers.Count == 0)
            {
                mReplacers.Add(rep);
            }
            else
            {
                pos = GetPosByName(rep.Name);

                // if it is already in the list, then we should remove it
                if (pos != -1)
                {
                    RemoveReplacer(pos);
                }

                // The removal can empty a list whose only entry was this name, so the replacer is
                // then simply added.
                if (mReplacers.Count == 0)
                {
                    mReplacers.Add(rep);
                }
                else
                {
                    // get the footer
                    headerFooter = mReplacers[mReplacers.Count - 1];

                    if (pos != -1)
                        mReplacers.Insert(pos, rep);
                    else if (headerFooter.Name == FooterSectionName)
                        mReplacers.Insert(mReplacers.Count - 1, rep);
                    else
                        mReplacers.Add(rep);
                }
            }

            OnPropertyChanged("BlockNames");
        }

        #endregion Low level methods

        #endregion Sections and headers\footers members

        #region Working with document

        /// <summary>
        /// Sets all replacers mode.
        /// </summary>
        /// <param name="isSimple">True - sets to simple mode, false - to full mode.</param>
        protected void SetAllReplacersMode(bool isSimple)
        {
            // Sets IsSimpleReport on each replacer in the list; removed replacers keep their flag.
            foreach (StringReplacer item in mReplacers)
            {
                item.IsSimpleReport = isSimple;
            }
        }

        /// <summary>
        /// Generates the preview document.
        /// </summary>
        public virtual void GeneratePreviewDocument()
        {
        }

        /// <summary>
        /// Generates the preview partialy.
        /// </summary>
        protected virtual void GeneratePreviewPartialy()
        {
        }

        /// <summary>
        /// Generates the preview page content.
        /// </summary>
        protected virtual void GeneratePreviewPageContent()
        {
        }

        /// <summary>
        /// Generates the preview header footer.
        /// </summary>
        protected virtual void GeneratePreviewHeaderFooter()
        {
        }

        /// <summary>
        /// Load the notes from SQL-Lite database
        /// </summary>
        /// <param name="stream">SQl-Lite file stream</param>
        /// <param name="replacers">List of replacers</param>
        public virtual void LoadNotes(Stream stream, ObservableCollection<StringReplacer> replacers)
        {
        }

        /// <summary>
        /// Generates the RTF file.
        /// </summary>
        /// <param name="path">The path to save file.</param>
        public virtual void GenerateRTF(string path)
        {
        }

        /// <summary>
        /// Generates the PDF.
        /// </summary>
        /// <param name="path">The path to save file.</param>
        public virtual void GeneratePDF(string path)
        {
        }

        /// <summary>
        /// Generates the header and footer.
        /// </summary>
        protected virtual void GenerateHeaderAndFooter()
        {
        }

        /// <summary>
        /// Generates the header and footer.
        /// </summary>
        /// <param name="isHeader">if set to <c>true</c> [is header].</param>
        protected virtual void GenerateHeaderAndFooter(bool isHeader)
        {
        }

        /// <summary>
        /// Parses the file.
        /// </summary>
        /// <param name="path">The filepath.</param>
        protected virtual void ParseHTML(string path)
        {
        }

        /// <summary>
        /// Parses the file.
        /// </summary>
        /// <param name="path">The filepath.</param>
        /// <param name="imageNames">The names of the images which are used.</param>
        protected virtual void ParseHTML(string path, out List<string> imageNames)
        {
            // The base version has no file to parse, so it hands back an empty list so that
            // callers never receive null.
            imageNames = new List<string>();
        }

        protected virtual bool InitializeSystemFont(string fontFileName)
        {
            // The base version loads no font and reports failure.
            return false;
        }

        /// <summary>
        /// <see cref="ReportFactory.CalcNotePage">CalcNotePage</see>'s constructor calls this function when it is binded in the window.
        /// </summary>
        public virtual void CalcNotePageOnLoad()
        {
        }

        /// <summary>
        /// Generates the preview page.
        /// </summary>
        /// <param name="replacer">The replacer.</param>
        public virtual void GeneratePreviewPage(StringReplacer replacer)
        {
        }

        #endregion Working with document

        #region MouseEvents

        /// <summary>
        /// Removes all sections.
        /// </summary>
        /// <param name="withHeaderFooter">if set to <c>true</c> then remove also header and footers sections.</param>
        public void RemoveAllSections(bool withHeaderFooter)
        {
            if (withHeaderFooter)
            {
            }
        }

        public void MouseUnderSection(object sender, MouseEventArgs e)
        {
            
        }

        public void MouseLeaveSection(object sender, MouseEventArgs e)
        {
        }

        public void MouseDownSection(object sender, MouseEventArgs e)
        {
            // Clicks select blocks only in partial preview; LoadPreviewSection wires this handler
            // to each section it builds, and the section's Tag supplies the block name.
            if (!PreviewModeIsPartial)
                return;

            Section section = sender as Section;

            if (section != null)
            {
                SetCurrentBlock((string)section.Tag);
            }
        }

        public void RTB_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        #endregion MouseEvents

        #endregion Methods

        #region Notes Serialization

        public static byte[] ImageToByteArray(Image img)
        {
            // Reloads the picture from its Source string as a URI, not from the bitmap on screen,
            // then converts it through the converter's ConvertBack. Any exception, such as a null
            // Source or an unreadable URI, is swallowed and the result is null.
            byte[] bytes = null;

            try
            {
                BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage(new Uri(img.Source.ToString()));

                BitmapImageToByteArrayConverter converter = new BraveRex.Converters.BitmapImageToByteArrayConverter();

                bytes = (byte[])converter.ConvertBack(bitmapImage, typeof(byte[]), null, null);
            }
            catch (Exception)
            {
            }

            return bytes;
        }

        /// <summary>
        /// Writes the document sections content to file, 
        /// so the content could be easily appended again.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public void SaveNotes(Stream stream)
        {
            // A null stream writes nothing. The layout is a long length plus the serialized
            // SectionInfo list, then a long length plus the XAML package of the full view, then
            // the same for the simple view. Disposing the BinaryWriter closes the stream.
            if (stream != null)
            {
                if (CalcNotePage.FullDoc == null || CalcNotePage.SimpleDoc == null)
                    CalcNotePage.CheckFullSimpleMode();

                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    ObservableCollection<string> names = GetBlocksNameList();
                    ObservableCollection<SectionInfo> secInfos = new ObservableCollection<SectionInfo>();

                    foreach (var name in names)
                    {
                        Section section;

                        // Only blocks with a tagged section in FullDoc are listed; each image's
                        // Tag must be a string or the cast throws.
                        if (!FlowDocumentExtentions.ContainSection(CalcNotePage.FullDoc.Blocks, name, out section))
                            continue;

                        Image[] contents = section.Blocks.Images();

                        SectionInfo secInfo = new SectionInfo(name);

                        for (int count = 0; count < contents.Length; count++)
                        {
                            Image image = contents[count];
                            secInfo.Images.Add((string)image.Tag);
                        }

                        secInfos.Add(secInfo);
                    }

                    using (MemoryStream stream1 = new MemoryStream())
                    {
                        // Serialize object using BinaryFormatter
                        new BinaryFormatter().Serialize(stream1, secInfos);

                        // Write object size
                        long size = stream1.Length;
                        writer.Write(size);

                        // Write object byte-by-byte
                        writer.Write(stream1.GetBuffer(), 0, (int)size);
                    }

                    bool isFull;
                    isFull = CalcNotePage.IsFullMode;

                    // Pass 0 switches to full mode and pass 1 to simple mode, and each saves
                    // whatever richTextBox1 shows after CheckFullSimpleMode, so the full view is
                    // written before the simple one.
                    for (int k = 0; k < 2; k++)
                    {
                        if (k == 0)
                        {
                            CalcNotePage.IsFullMode = true;
                            CalcNotePage.radioButton1.IsChecked = true;
                            CalcNotePage.radioButton2.IsChecked = false;
                            CalcNotePage.CheckFullSimpleMode();
                        }
                        else
                        {
                            CalcNotePage.IsFullMode = false;
                            CalcNotePage.radioButton1.IsChecked = false;
                            CalcNotePage.radioButton2.IsChecked = true;
                            CalcNotePage.CheckFullSimpleMode();
                        }

                        // Styles are cleared before saving so selection highlighting is not stored
                        // with the content; they are put back after the save.
                        foreach (Section section in CalcNotePage.richTextBox1.Document.Blocks.Sections())
                        {
                            section.Style = null;
                        }

                        TextRange range = new TextRange(this.CalcNotePage.richTextBox1.Document.ContentStart,
                                                        this.CalcNotePage.richTextBox1.Document.ContentEnd);

                        using (MemoryStream stream1 = new MemoryStream())
                        {
                            // Saving with text elements preserved keeps the section and block
                            // structure in the package.
                            range.Save(stream1, DataFormats.XamlPackage, true);

                            long size = stream1.Length;
                            writer.Write(size);

                            writer.Write(stream1.GetBuffer(), 0, (int)size);
                        }

                        string currentBlockName = CurrentBlockName;

                        foreach (Section section in CalcNotePage.richTextBox1.Document.Blocks.Sections())
                        {
                            string name = (string)section.Tag;

                            // After the save, untagged sections and the selected one get the
                            // normal style, while the others get the unfocused style whenever a
                            // block is selected.
                            if ((currentBlockName != null) && (name != null) && (!String.Equals(currentBlockName, name)))
                                section.Style = (Style)CalcNotePage.Resources["unfocusRichTextBoxSection"];
                            else
                                section.Style = (Style)CalcNotePage.Resources["normalRichTextBoxSection"];
                        }
                    }

                    // Restores the full-mode radio buttons if the page started in full mode; a
                    // simple-mode start is already in place after the second pass.
                    if (isFull)
                    {
                        CalcNotePage.radioButton1.IsChecked = true;
                        CalcNotePage.radioButton2.IsChecked = false;
                        CalcNotePage.CheckFullSimpleMode();
                    }
                }
            }
        }

        /// <summary>
        /// Loads the preview section.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="name">The name.</param>
        protected void LoadPreviewSection(string filePath, string name, int position, FlowDocument mainDoc)
        {
            // OpenOrCreate creates the file when it is missing, and its contents are then read as
            // RTF by the stream overload.
            using (FileStream stream = new FileStream(filePath, FileMode.OpenOrCreate))
            {
                LoadPreviewSection(stream, name, position, mainDoc);
                stream.Close();
            }
        }

        /// <summary>
        /// Loads the preview section.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="name">The name.</param>
        protected void LoadPreviewSection(Stream stream, string name, int position, FlowDocument mainDoc)
        {
            Section section;

            FlowDocument doc = new FlowDocument();

            TextPointer start = doc.ContentStart;
            TextPointer end = doc.ContentEnd;

            TextRange range = new TextRange(start, end);
            // The RTF is loaded into a scratch document first, so its blocks can be cleaned and
            // moved into one new section.
            range.Load(stream, DataFormats.Rtf);

            if (mIsPreviewPageMode)
                this.Preview.ParseSubSupElements(doc);
            else
                this.CalcNotePage.ParseSubSupElements(doc);

            section = new Section();

            // These handlers make the section react to the pointer; MouseDownSection selects the
            // block named in the Tag.
            section.MouseEnter += new MouseEventHandler(this.MouseUnderSection);
            section.MouseLeave += new MouseEventHandler(this.MouseLeaveSection);
            section.MouseDown += new MouseButtonEventHandler(this.MouseDownSection);
            section.Tag = name;

            // The count is taken before the loop, and each pass handles the scratch document's
            // current first block, adding it to the section or removing it.
            int count = doc.Blocks.Count;

            for (int pos = 0; pos < count; pos++)
            {
                Block firstBlock = doc.Blocks.FirstBlock;

                Table table = firstBlock as Table;

                if (table != null)
                {
                    // Colours are compared by brush text, so a null or pure white table, row,
                    // cell, cell border or cell block becomes transparent, while a coloured one
                    // (light yellow, say) keeps its colour.
                    string rowColor = Brushes.White.ToString();

                    if (!(table.Background != null && table.Background.ToString() != rowColor))
                        table.Background = Brushes.Transparent;

                    foreach (TableRowGroup rows in table.RowGroups)
                    {
                        foreach (TableRow tr in rows.Rows)
                        {
                            if (!(tr.Background != null && tr.Background.ToString() != rowColor))
                                tr.Background = Brushes.Transparent;

                            foreach (TableCell cell in tr.Cells)
                            {
                                if (!(cell.BorderBrush != null && cell.BorderBrush.ToString() != rowColor))
                                    cell.BorderBrush = Brushes.Transparent;

                                if (!(cell.Background != null && cell.Background.ToString() != rowColor))
                                    cell.Background = Brushes.Transparent;

                                foreach (Block block in cell.Blocks)
                                {
                                    if (!(block.Background != null && block.Background.ToString() != rowColor))
                                        block.Background = Brushes.Transparent;
                                }
                            }
                        }
                    }

                    /// put headers and footers borders for main header\footer table
                    if (name == HeaderSectionName || name == FooterSectionName)
                    {
                        // Applies to each table in a header or footer block, giving it a one-unit
                        // gray border on all four sides.
                        firstBlock.BorderBrush = Brushes.Gray;

                        Thickness th = firstBlock.BorderThickness;

                        th.Bottom = 1;
                        th.Top = 1;
                        th.Left = 1;
                        th.Right = 1;

                        firstBlock.BorderThickness = th;
                    }
                }

                // A single-block load is always kept; for a multi-block header or footer load,
                // paragraphs are dropped and tables and other blocks are kept.
                if (!this.isHeaderOrFooter || count <= 1)
                {
                    section.Blocks.Add(firstBlock);
                }
                else if (firstBlock is Paragraph)
                {
                    doc.Blocks.Remove(firstBlock);
                }
                else
                {
                    section.Blocks.Add(firstBlock);
                }
            }

            // A target holding no sections is emptied of its other blocks, so that it holds only
            // tagged sections once this one is inserted at position.
            if (mainDoc.Blocks.SectionCount() == 0)
            {
                mainDoc.Blocks.Clear();
            }

            mainDoc.Blocks.InsertSection(section, position);
        }


        protected string ElementIDAutomatic { get; set; }

        protected string GenerateRandomString(int len)
        {
            // The seed is the current tick count truncated to int, and len * 2 random bytes are
            // decoded as UTF-16, so len 4 gives 8 bytes and about 4 characters of any code value.
            DateTime now = DateTime.Now;

            Random random1 = new Random((int)now.Ticks);
            byte[] randomBytes = new byte[len * 2];

            random1.NextBytes(randomBytes);
            char[] chars = Encoding.Unicode.GetString(randomBytes).ToCharArray();

            StringBuilder strBuilder = new StringBuilder();

            foreach (char c in chars)
            {
                strBuilder.Append(c);
            }

            return strBuilder.ToString();
        }

        #endregion Notes Serialization
    }
}
