// Stand-in for the online platform that ProjectSerializer can open projects from and save them
// to (BraveRex.Platform): a service that can't be had here. An element holds a project's package
// in memory; there is no platform, so nothing is browsed and nothing is saved to it.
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
