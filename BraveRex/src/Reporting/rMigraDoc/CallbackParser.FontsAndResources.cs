/*
 * Helpers for the report parser: reading values out of "Name=value;" style strings, working out
 * the current font and point size from the stack of style frames in `_frames`, adjusting
 * separators in number strings, and moving image bytes to and from pack URIs. `GetFont` and
 * `GetPointSize` scan `_frames` in its enumeration order, and the first frame that carries a value
 * wins. The image helpers share the static `_pictureCounter`, which the static constructor sets to
 * zero, so each in-memory package gets its own URI.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Imaging;
using BraveRex.Converters;
using MigraDocCore.DocumentObjectModel;

namespace BraveRex.Reporting.rMigraDoc
{
    public partial class CallbackParser
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetPositionOnPDFPage(bool ensureNewLine)
        {
            // Always returns zero, whatever `ensureNewLine` is.
            return 0.0f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FindStyle(string source, string what)
        {
            string result = null;
            //we pickup the first occurrence of the (what) indicator in the source string that starts
            //the string or follows ';' or whitespace, so the tail of a longer name is skipped
            int whereIndex = source.IndexOf(what);
            // Skips matches that are the tail of a longer name. For example, in "MyFont=X;Font=Y"
            // with what "Font", the first match at 2 follows 'y', so the search moves on to the
            // match at 9, which follows ';'.
            while (whereIndex > 0 && source[whereIndex - 1] != ';' && !char.IsWhiteSpace(source[whereIndex - 1]))
                whereIndex = source.IndexOf(what, whereIndex + 1);
            if (-1 == whereIndex)
                return result;
            //we locate the next occurenece of the ';' my assumption is that the style string format is Property1=value1;Property2=value2;Property3=value3
            int endIndex = source.IndexOf(';', whereIndex);
            // The +1 steps over the single '=' after the name. For "a=1; Font=Arial", whereIndex
            // is 5, beginIndex is 10 and there is no later ';', so the result is "Arial". If
            // `what` is not found, the method returns null.
            int beginIndex = whereIndex + what.Length + 1;
            if (-1 == endIndex)
                result = source.Substring(beginIndex, (source).Length - beginIndex);
            else
                result = source.Substring(beginIndex, endIndex - beginIndex);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Font GetFont()
        {
            bool Size_found = false, Point_found = false, Family_found = false;
            int FontSize = 0;
            float FontPoint = _defaultFontSize;
            Font retval = null;
            // With no frames there is nothing to inherit, so a font is built from the defaults.
            if (_frames.Count <= 0)
                return OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.CreateFont(_defaultFontSize, LNCANHNFPHFOHFDOFJDEIELIBBJKLEKHKELP);
            //Keep digging down untill we run out of style nodes or we find a node that carries a whole font
            foreach (var stack_item in _frames)
            {
                Font stack_font = stack_item.Font;
                if (stack_font != null)
                {
                    // A whole Font is used as it is only if no nearer frame has set any part.
                    // Otherwise it only fills in the parts still missing, and the scan stops
                    // there.
                    if (!(Size_found || Point_found || Family_found))
                    {
                        retval = stack_font;
                        break;
                    }
                    if (!Size_found)
                    {
                        Size_found = true;
                        FontSize = (int)stack_font.Size.Point;
                    }
                    if (!Point_found)
                    {
                        Point_found = true;
                        FontPoint = (float)stack_item.Font.Size.Point;
                    }
                    break;
                }
                if (!Size_found)
                {
                    int? style_size = stack_item.FontStyle;
                    if (style_size.HasValue)
                    {
                        FontSize = style_size.Value;
                        Size_found = true;
                    }
                }
                if (!Point_found)
                {
                    float? style_pt_sz = stack_item.FontSize;
                    if (style_pt_sz.HasValue)
                    {
                        FontPoint = style_pt_sz.Value;
                        Point_found = true;
                    }
                }
                // The family only ends the search early. It is not passed to CreateFont.
                if (!Family_found && stack_item.FontName != null)
                    Family_found = true;
                if (Size_found && Point_found && Family_found)
                    break;
            }

            // Example: frame one has FontSize 12 and frame two has a Font of 14 pt. Point is taken
            // from frame one (12) and Size from frame two (14), giving CreateFont(12, 14).
            if (retval == null)
                retval = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.CreateFont(FontPoint, FontSize);
            return retval;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float GetPointSize()
        {
            var retval = _defaultFontSize;
            if (0 < _frames.Count)
                foreach (var stack_item in _frames)
                {
                    // The first frame that has either a whole Font or an explicit FontSize decides
                    // the size. If no frame has one, the default of 10 from the static constructor
                    // is kept.
                    if (stack_item.Font != null)
                    {
                        retval = (float)stack_item.Font.Size.Point;
                        break;
                    }
                    float? style_pt_sz = stack_item.FontSize;
                    if (!style_pt_sz.HasValue) continue; // if null skip
                    retval = style_pt_sz.Value;
                    break;
                }
            return retval;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReductionDecimalFormat(string input)
        {
            string result = input.Trim();
            // A string that already contains that marker is returned trimmed and otherwise
            // unchanged.
            if (-1 != result.IndexOf(KNNLOLLILBCPIMCOFHEDIANPHDGPFDHKGMAM))
                return result;
            int Counter = 0, DotPosition = 0;
            while (Counter < result.Length)
            {
                // While the separators found sit at positions 0, 1, 2 and so on, Counter and
                // DotPosition stay equal. When no separator is found, IndexOfAny gives -1, so
                // Counter becomes 0 and the loop ends.
                Counter = result.IndexOfAny(_separators, Counter);
                Counter++;
                DotPosition++;
                if (Counter != DotPosition)
                    break;
            }
            if (Counter != DotPosition)
                result = result.Replace(result[DotPosition - 1], KNNLOLLILBCPIMCOFHEDIANPHDGPFDHKGMAM[0]);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float StrToFloat(string input)
        {
            float retval = default(float);
            try
            {
                // Parsing uses the current culture. If it fails, a message box is shown and 0 is
                // returned.
                retval = float.Parse(input);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Reporitng error", MessageBoxButton.OK);
            }
            return retval;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Uri CreateMemoryResourceUri(byte[] in_memory_resource, int Size)
        {
            MemoryStream stream = new MemoryStream();
            Package package = Package.Open(stream, FileMode.Create, FileAccess.ReadWrite);
            _pictureCounter++;
            Uri packageUri = new Uri(@"memorystream://" + string.Format("image{0}", _pictureCounter));
            // The package stays registered in PackageStore and is not disposed, so the returned
            // URI still resolves after this method returns.
            PackageStore.AddPackage(packageUri, package);
            Uri memoryStreamPath = new Uri(@"memorystream:" + string.Format("{0}.tiff", _pictureCounter), UriKind.Relative);
            PackagePart memoryResource = package.CreatePart(memoryStreamPath, "image/tiff");
            // Only the first Size bytes are written, so Size must not be larger than the array
            // length.
            memoryResource.GetStream().Write(in_memory_resource, 0, Size);//limiting to the given size
            // Combines the package URI and the part URI into the single pack URI that WPF imaging
            // can load.
            Uri imageUri = PackUriHelper.Create(packageUri, memoryResource.Uri);
            return imageUri;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] CreateMemoryResourceBytes(Uri uri)
        {
            byte[] result = null;
            BitmapImage bI = new BitmapImage(uri);
            if (bI != null)
            {
                BitmapImageToByteArrayConverter m_con = new BitmapImageToByteArrayConverter();
                // Decodes the image at the URI, for example one made by CreateMemoryResourceUri,
                // back into bytes using the converter.
                result = (byte[])m_con.Convert(bI, typeof(byte[]), null, null);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CallbackParser()
        {
            StaticImage = @"moustacheMan.png";
            scaleImage = 1.3513513513513513;
            ODOLAIJMKBLECGNIKOILBOJEPAEKOFEAMPAA = '_';
            LNCANHNFPHFOHFDOFJDEIELIBBJKLEKHKELP = 0;
            _defaultFontSize = 10.0f;
            // Starting the counter at zero keeps the in-memory package URIs unique for the life of
            // the process.
            _pictureCounter = 0;
        }
    }
}
