// Stand-in for the online platform that ProjectSerializer can open projects from and save them
// to (BraveRex.Platform): a service that can't be had here. An element holds a project's package
// in memory; there is no platform, so nothing is browsed, selected or saved to it.
using System.Collections.Generic;
using System.IO;

namespace BraveRex.Platform
{
    public class Metadata
    {
    }

    public class PlatformElement
    {
        private readonly MemoryStream contentStream = new MemoryStream();

        public string Name { get; set; }

        public string CalculationUnitId { get; set; }

        public Metadata Metadata { get; private set; }

        public Stream ContentStream
        {
            get { return contentStream; }
        }

        /// <summary>The elements that this one holds (a folder of the platform holds projects).</summary>
        public List<PlatformElement> Items { get; } = new List<PlatformElement>();

        public void InitMetadata(Metadata metadata)
        {
            Metadata = metadata;
        }
    }

    public static class PlatformEntry
    {
        public static bool SaveToPlatform(PlatformElement element)
        {
            return false;
        }

        public static PlatformElement BrowsePlatform()
        {
            return null;
        }
    }
}

namespace BraveRex.Platform
{
    /// <summary>
    /// The platform's dialog, as the program's platform menu commands read it: what is selected in
    /// it. There is no platform, so nothing is ever selected.
    /// </summary>
    public static class OpenPlatformDialog
    {
        private static readonly PlatformSelection selected = new PlatformSelection();

        public static PlatformSelection SelectedPlatfoorm
        {
            get { return selected; }
        }
    }

    /// <summary>A selection of the platform dialog: an element and the calculation unit it is in.</summary>
    public class PlatformSelection
    {
        public object Element { get; set; }

        public string CalculationUnitId { get; set; }
    }
}
