/*
 * Holds a connection project and ties its data to the calculator, the import manager, the drawing
 * and the database dialogs. The constructor creates one calculator and one import manager, then
 * fills the bolt and anchor catalogues while the connections' recalculation is switched off.
 * Calculate may check the data and run the calculator, stores the result in Issue.ResultData,
 * judges success by whether that result is non-null, and rebuilds the report preview. The
 * remaining methods pass the project to the import manager, draw manager or image generator, or
 * open modal database dialogs over General's lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;

namespace EC3.Data
{
    /// <summary>
    /// Represent connection data.
    /// </summary>
    public class ProjectData : BraveRex.Data.ProjectBase<ProjectData, GeneralData, ElementData, IssueData>
    {
        /// <summary>
        /// Created once per project and reused by every Calculate call.
        /// </summary>
        private EC3.Calc.Calculator calculator;
        /// <summary>
        /// Receives the whole project in ImportFromRSA and ChangeBarsFromRSA.
        /// </summary>
        private ImportManager importManager;

        /// <summary>
        /// Construct a new ProjectData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProjectData()
        {
            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();
            calculator = new EC3.Calc.Calculator();

            importManager = new ImportManager();

            InitializeDefaultData();
        }

        /// <summary>
        /// Update the drawing of connection and show on draw view.
        /// </summary>
        /// <summary>
        /// Gives a new project the bolt sizes, bolt grades and anchor grades to choose from.
        /// </summary>
        private void InitializeDefaultData()
        {
            // Filling the catalogues makes the connections' bolt selectors pick their first
            // entries; that is setting up, not an edit to recalculate and redraw, so the
            // connections don't react to it (IsReCalc off, as the imports do while they fill data).
            var connections = new List<ConnData>();
            // Several connection types can map to the same ConnData, so the Contains check makes
            // sure each connection is switched off and restored only once. Only connections that
            // had IsReCalc on are collected, so one already off stays off afterwards.
            foreach (ConnectionType type in Enum.GetValues(typeof(ConnectionType)))
            {
                ConnData connection = Element[type];
                if (connection != null && connection.IsReCalc && !connections.Contains(connection))
                {
                    connection.IsReCalc = false;
                    connections.Add(connection);
                }
            }
            BoltUtils.FillBoltList(General.DiameterList);
            BoltUtils.FillBoltClassList(General.ClassList);
            // The same bolt class catalogue fills both the bolt grade list and the anchor grade
            // list.
            BoltUtils.FillBoltClassList(General.AnchorClassList);
            foreach (ConnData connection in connections)
                connection.IsReCalc = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateDraw()
        {
            // Does nothing while App.drawManager is null.
            if (App.drawManager == null) return;
            App.drawManager.Update(Element, Issue);
        }

        /// <summary>
        /// Update the import analysis result data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateImportRSA()
        {
        }

        /// <summary>
        /// Get the image of the connection for the report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetReportImage()
        {

            // The report image is built from Element.ConnData, not taken from the draw view.
            return EC3.Draw.ImageGenerator.GetImageByData(Element.ConnData);
          
        }
        
        #region override methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetDefaultIssueDescription()
        {
            return EC3.Properties.Resources.Calculation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Calculate(out int warnings)
        {
            bool isSuccess;

            // Only when this call returns false is the data checked and the calculator run;
            // otherwise whatever Issue.ResultData already holds is reported.
            if (false == OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(844))
            {
                // App.CheckData is skipped when the clip angle plate goes to a stiffener. A failed
                // check returns before the wait cursor is set, with one warning reported.
                if (Element.BBClipData.ToClipAngelPlate != ClipAngelPlateType.ToStiffener && false == App.CheckData(this))
                {
                    warnings = 1;
                    return false;
                }

                // The preview is cleared and marked out of date before calculating, so an old
                // report is not shown against new data.
                ReportFactory.PreviewPage.ClearPreviewWindow();
                ReportFactory.PreviewPage.DataIsOutOfDate = true;
                Mouse.OverrideCursor = Cursors.Wait;
                Issue.ResultData = calculator.Calculate(this);
            }

            // A null result counts as failure; in the skipped branch success rests on the earlier
            // result.
            isSuccess = null != Issue.ResultData;

            IsCalculated = isSuccess;
            // Warnings are always 0 once this point is reached.
            warnings = 0;

            // The cursor is reset and the preview regenerated whether or not the calculation
            // succeeded.
            Mouse.OverrideCursor = null;
            ReportFactory.GeneratePreviewPage(Issue.CreatePreviewReplacer());

            Issue.SelectPreviewPage();
            return isSuccess;
        }

        #endregion // override methods

        /// <summary>
        /// Update the connection from the imported analysis model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ImportFromRSA()
        {
            importManager.UpdateConnection(this);
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeBarsFromRSA()
        {
            importManager.ChangeBarsConnection(this);
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallSectionDialog()
        {
            // Opens the section dialog without shape or database filters.
            CallSectionDialog(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallSectionDialog(int[] shapeFilter, string[] dbFilter)
        {
            BraveRex.Database.ProfilesDialog sectionListDialog;

            // Null filters become empty arrays before they reach the dialog.
            if (shapeFilter == null) shapeFilter = new int[] { };
            if (dbFilter == null) dbFilter = new string[] { };
            sectionListDialog = new BraveRex.Database.ProfilesDialog(General.Sections, shapeFilter, dbFilter);
            sectionListDialog.Owner = App.mainWindow;
            // Shown modally over the main window; the dialog works on General.Sections.
            sectionListDialog.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallMaterialDialog()
        {
            BraveRex.Database.MaterialsDialog matListDialog;
            BraveRex.Data.Material.MaterialType[] materialTypes;
            var dlg_title = EC3.Properties.Resources.Btn_MaterialsDatabase;
            {
                // The dialog offers only steel materials from General.Materials and is titled with
                // the materials database button text.
                materialTypes = new BraveRex.Data.Material.MaterialType[1];
                materialTypes[0] = BraveRex.Data.Material.MaterialType.Steel;
                matListDialog = new BraveRex.Database.MaterialsDialog(General.Materials, materialTypes);
            }

            matListDialog.Title = dlg_title;
            matListDialog.Owner = App.mainWindow;
            matListDialog.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallConcreteDialog()
        {
            BraveRex.Database.MaterialsDialog matListDialog;
            BraveRex.Data.Material.MaterialType[] materialTypes;

            // Limited to concrete from General.Concretes; unlike the steel dialog, no title is
            // set.
            materialTypes = new BraveRex.Data.Material.MaterialType[1];
            materialTypes[0] = BraveRex.Data.Material.MaterialType.Concrete;
            matListDialog = new BraveRex.Database.MaterialsDialog(General.Concretes, materialTypes);

            matListDialog.Owner = App.mainWindow;
            matListDialog.ShowDialog();
        }

    }
}
