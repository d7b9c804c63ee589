/*
 * Turns a data object into image bytes by choosing a generator from the object's runtime type and
 * passing the object on to it. Returns null when no listed type matches.
 */
using BraveRex.Data;
using EC3.Data;

namespace EC3.Draw {
	public class ImageGenerator {
		public static byte[] GetImageByData(BaseData data) {
			ImageGeneratorBase bgb;
			// The first `is` test that succeeds decides, so a derived type must be tested before
			// its base type. A null data object fails every test.
			if (data is TubeTrussData) {
				bgb = new TubeTrussImageGenerator();
			} else if (data is CTubeBaseData) {
				bgb = new CTubeBaseImageGenerator();
			} else if (data is RTubeBaseData) {
				bgb = new RTubeBaseImageGenerator();
			} else if (data is CTubeEndplateData) {
				bgb = new CTubeEndplateImageGenerator();
			} else if (data is RTubeEndplateData) {
				bgb = new RTubeEndplateImageGenerator();
			} else if (data is SpliceData) {
				bgb = new SpliceImageGenerator();
			} else if (data is BCFData) {
				bgb = new BCFImageGenerator();
			} else if (data is ColBaseData) {
				bgb = new ColBaseImageGenerator();
			} else if (data is BBClipData) {
				bgb = new BBClipImageGenerator();
			} else if (data is ApexData) {
				bgb = new ApexImageGenerator();
			} else {
				bgb = null;
			}
			if (bgb == null) {
				return null;
			}
			// The same object is forwarded unchanged to the chosen generator.
			return bgb.GetImageByData(data);
		}
	}
}
