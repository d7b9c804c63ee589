using System.Windows;
using BraveRex.OldControls;
using Xunit;

namespace EC3.Tests.Drawing
{
    /// <summary>
    /// The profiles dialog draws a catalogue section as a Profile built from the section's type id:
    /// the id picks the outline (I, double I, angle, channel, tube, ...) that Draw builds.
    /// </summary>
    public class ProfileTypeTests
    {
        [Theory]
        [InlineData(-1, Profile.ProfileType.H_Shape)]
        [InlineData(12, Profile.ProfileType.H_Shape)]
        [InlineData(16, Profile.ProfileType.HH_Shape)]
        [InlineData(3, Profile.ProfileType.L_Shape)]
        [InlineData(8, Profile.ProfileType.LL_Shape)]
        [InlineData(27, Profile.ProfileType.T_Shape)]
        [InlineData(1004, Profile.ProfileType.C_Shape)]
        [InlineData(40, Profile.ProfileType.JC_Shape)]
        [InlineData(48, Profile.ProfileType.CJ_Shape)]
        [InlineData(36, Profile.ProfileType.O_Shape)]
        [InlineData(35, Profile.ProfileType.D_Shape)]
        [InlineData(1010, Profile.ProfileType.G_Shape)]
        [InlineData(17, Profile.ProfileType.H_Shape)]
        public void SectionTypeIdPicksTheOutline(int typeId, Profile.ProfileType expected)
        {
            var profile = new Profile(new Point(50, 50), typeId, 200, 100, 6, 10);

            Assert.Equal(expected, profile.Type);
            Assert.Equal(typeId, profile.IDType);
        }

        /// <summary>
        /// The constructor stores the sizes under Profile.cs's names and Draw reads them under the
        /// obfuscator's names: both must be the same fields.
        /// </summary>
        [Fact]
        public void SectionSizesReachTheMembersDrawRead()
        {
            var profile = new Profile(new Point(50, 50), 12, 200, 100, 6, 10);

            Assert.Equal(200, profile.Height);
            Assert.Equal(100, profile.Width);
            Assert.Equal(6, profile.tw);
            Assert.Equal(10, profile.tf);
            Assert.Equal(new Point(50, 50), profile.InsertionPoint);
            Assert.Equal(Profile.ViewType.Section, profile.View);
        }

        /// <summary>
        /// Scaled about its insertion point (50, 50), a shape carries its rotation centre along:
        /// twice the scale takes (40, 30) to (30, 10).
        /// </summary>
        [Fact]
        public void ScalingMovesTheRotationCentre()
        {
            var profile = new Profile(new Point(50, 50), 12, 200, 100, 6, 10);
            profile.TransformOrigin = new Point(40, 30);
            profile.ScaleFactor = 2;
            Assert.Equal(new Point(30, 10), profile.TransformOrigin);

            var plate = new EC3.Draw.Plate(new Point(50, 50), 100, 200, 10, EC3.Draw.Plate.PlateType.Rectangle);
            plate.TransformOrigin = new Point(40, 30);
            plate.ScaleFactor = 2;
            Assert.Equal(new Point(30, 10), plate.TransformOrigin);
        }
    }
}
