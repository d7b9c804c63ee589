using System.Windows.Media;

namespace EC3.Draw
{
    internal partial class CTubeBaseDraw : ColumnBaseDrawBase
    {
        /// <summary>
        /// The connectors view: the column on its end plate and the section with the anchor bolts
        /// in plan.
        /// </summary>
        protected override void DrawSecondView()
        {
            secondCanvas.Children.Clear();
            DrawColumn(secondCanvas, true, Brushes.Black);
            DrawSection(secondCanvas, Brushes.Black);
            if (sectionEndPlate != null)
                DrawAnchorBoltMap(secondCanvas, baseData, sectionEndPlate.PathPoints[0], InsertPoint, UnitFactor, strokeScale);
            DrawSectionStiffeners(secondCanvas);
        }

        /// <summary>
        /// The foundation view: the column on its end plate over the grout, the foundation block
        /// and the anchor bolts.
        /// </summary>
        protected override void DrawThirdView()
        {
            thirdCanvas.Children.Clear();
            DrawColumn(thirdCanvas, true, true, Brushes.Black, 0, 0, 1);
            if (columnEndPlate != null)
                DrawFoundation(thirdCanvas, baseData, columnEndPlate, InsertPoint, UnitFactor, textScale, strokeScale, EC3.App.CTubeBaseFoundationPage.txttg, EC3.App.CTubeBaseFoundationPage.txtWf, EC3.App.CTubeBaseFoundationPage.txtHf);
        }
    }
}
