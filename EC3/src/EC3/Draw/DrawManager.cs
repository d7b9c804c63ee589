/*
 * DrawManager keeps one drawer per connection type and routes each connection's data to the
 * matching drawer. The constructor builds every drawer once, handing it the view canvases of that
 * type's input pages. Update then reads the current connection from the element data and finds its
 * runtime type through a chain of casts. It passes that data to the matching drawer, together with
 * web/flange forces from the issue data for the three base types. The static UpdateCanvas
 * refreshes a single canvas without needing an instance.
 */
namespace EC3.Draw
{
    using System;

    using EC3.Controls;
    using EC3.Data;
    using BraveRex.OldControls;
    using CTubeEndplateDraw = EC3.Sketches.CTubeEndplateSketch;
    using GeomArray = System.Windows.Media.Media3D.Point3DCollection;
    using Matrix3 = System.Windows.Media.Media3D.Matrix3D;

    /// <summary>
    /// Summary description for DrawManager.
    /// </summary>
    public partial class DrawManager
    {
        public const string A = "A";
        public const string AA = "A-A";

        /// <summary>
        /// Each drawer is created once in the constructor and reused on every later Update; all of
        /// them stay null when the constructor returns early.
        /// </summary>
        private ApexDraw Apex;
        private BBClipDraw BBClip;
        private ColBaseDraw ColBase;
        private RTubeEndplateDraw RTubeEndplate;
        /// <summary>
        /// CTubeEndplateDraw is an alias for EC3.Sketches.CTubeEndplateSketch, so this drawer's
        /// type lives in a different namespace from the other drawers.
        /// </summary>
        private CTubeEndplateDraw CTubeEndplate;
        private RTubeBaseDraw RTubeBase;
        private CTubeBaseDraw CTubeBase;
        private BCFDraw BCF;
        private SpliceDraw Splice;
        private TubeTrussDraw TubeTruss;

        /// <summary>
        /// Fetches each page's view canvas only here, at construction, not on each Update, and
        /// passes the canvases to the drawer of that connection type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DrawManager()
        {
            // When this check answers true the constructor returns before any drawer is created,
            // so every drawer field stays null; Update then hits a null field inside its try block
            // and the exception is swallowed.
            if (OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1388))
            {
                return;
            }

            PDPHLLHNKJMIDMCAEKLBNDDOBDBNNAPHNCKH.OOLGACIPNHKMMHEGJDGFLKCBAHHMBKHANPGO.SLV0fFIsptsZtjvFft17();

            // Arguments go in geometry, connectors, forces order, and this order must match the
            // drawer constructor's parameters.
            Apex = new ApexDraw(App.ApexGeometryPage.GetViewCanvas()
          , App.ApexConnectorsPage.GetViewCanvas()
          , App.ApexForcesPage.GetViewCanvas());

            BBClip = new BBClipDraw(App.BBClipGeometryPage.GetViewCanvas()
          , App.BBClipConnectorsPage.GetViewCanvas(), App.BBClipForcesPage.GetViewCanvas());

            // Base drawers take five canvases: geometry, stiffeners, connectors, foundation,
            // forces.
            ColBase = new ColBaseDraw(App.ColBaseGeometryPage.GetViewCanvas()
          , App.ColBaseStiffenersPage.GetViewCanvas(), App.ColBaseConnectorsPage.GetViewCanvas()
          , App.ColBaseFoundationPage.GetViewCanvas(), App.ColBaseForcesPage.GetViewCanvas());

            // The endplate drawers take connectors before stiffeners, the reverse of the base
            // drawers' order.
            RTubeEndplate = new RTubeEndplateDraw(App.RTubeEndplateGeometryPage.GetViewCanvas()
          , App.RTubeEndplateConnectorsPage.GetViewCanvas()
          , App.RTubeEndplateStiffenersPage.GetViewCanvas()
          , App.RTubeEndplateForcesPage.GetViewCanvas());

            CTubeEndplate = new CTubeEndplateDraw(App.CTubeEndplateGeometryPage.GetViewCanvas()
          , App.CTubeEndplateConnectorsPage.GetViewCanvas()
          , App.CTubeEndplateStiffenersPage.GetViewCanvas(), App.CTubeEndplateForcesPage.GetViewCanvas());

            RTubeBase = new RTubeBaseDraw(App.RTubeBaseGeometryPage.GetViewCanvas()
          , App.RTubeBaseStiffenersPage.GetViewCanvas()
          , App.RTubeBaseConnectorsPage.GetViewCanvas()
          , App.RTubeBaseFoundationPage.GetViewCanvas(), App.RTubeBaseForcesPage.GetViewCanvas());

            CTubeBase = new CTubeBaseDraw(App.CTubeBaseGeometryPage.GetViewCanvas()
          , App.CTubeBaseStiffenersPage.GetViewCanvas(), App.CTubeBaseConnectorsPage.GetViewCanvas()
          , App.CTubeBaseFoundationPage.GetViewCanvas(), App.CTubeBaseForcesPage.GetViewCanvas());

            BCF = new BCFDraw(App.BCFGeometryPage.GetViewCanvas()
          , App.BCFConnectorsPage.GetViewCanvas(), App.BCFForcesPage.GetViewCanvas());

            Splice = new SpliceDraw(App.SpliceGeometryPage.GetViewCanvas()
          , App.SpliceConnectorsPage.GetViewCanvas()
          , App.SpliceForcesPage.GetViewCanvas());

            // The truss drawer takes a diagonals canvas where the other three-canvas drawers take
            // a connectors canvas.
            TubeTruss = new TubeTrussDraw(App.TubeTrussGeometryPage.GetViewCanvas()
          , App.TubeTrussDiagonalsPage.GetViewCanvas()
          , App.TubeTrussForcesPage.GetViewCanvas());
        }

        /// <summary>
        /// Picks exactly one drawer from the runtime type of edata.ConnData and forwards the data
        /// to it. The drawers expose different entry points (Update, Draw, ApplyEdata, DrawSplice).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(ElementData edata, IssueData idata)
        {
            // When this check answers true the whole update is skipped and every drawing keeps its
            // current content.
            if (!OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.MNGAFBCPJCAPDECEPLLFCJPMPMMLGGEELMCL(1392))
            {
                // The read happens outside the try block, so a null edata throws to the caller
                // instead of being swallowed.
                ConnData id = edata.ConnData;
                // Any exception raised by a drawer, by a null drawer field or by missing force
                // data is caught and discarded. Callers get no sign that a drawing failed.
                try
                {
                    // The casts are tried in a fixed order and the first match wins. A class
                    // derived from one of these data types goes to the first drawer whose type it
                    // matches. A null ConnData fails every cast, so nothing is drawn.
                    ApexData apex = id as ApexData;

                    if (apex != null)
                    {
                        this.Apex.Update(apex);
                    }
                    else
                    {
                        BBClipData bbClip = id as BBClipData;
                        if (bbClip != null)
                        {
                            this.BBClip.Draw(bbClip);
                        }
                        else
                        {
                            ColBaseData colBase = id as ColBaseData;
                            if (colBase != null)
                            {
                                // Only the base connections read idata. A null idata or a null
                                // forces chain here throws into the catch and skips the drawing,
                                // while the other types never touch idata.
                                this.ColBase.ApplyEdata(colBase, idata.ColBaseForces.Forces.ForcesWebFlange);
                            }
                            else
                            {
                                RTubeEndplateData rTubeEndplate = id as RTubeEndplateData;
                                if (rTubeEndplate != null)
                                {
                                    this.RTubeEndplate.Draw(rTubeEndplate);
                                }
                                else
                                {
                                    CTubeEndplateData cTubeEndplate = id as CTubeEndplateData;
                                    if (cTubeEndplate != null)
                                    {
                                        this.CTubeEndplate.Draw(cTubeEndplate);
                                    }
                                    else
                                    {
                                        RTubeBaseData rTubeBase = id as RTubeBaseData;
                                        if (rTubeBase != null)
                                        {
                                            // Like the column base, the rectangular tube base gets
                                            // the WebFlange forces from its own forces entry in
                                            // idata.
                                            this.RTubeBase.ApplyEdata(rTubeBase, idata.RTubeBaseForces.Forces.ForcesWebFlange);
                                        }
                                        else
                                        {
                                            CTubeBaseData cTubeBase = id as CTubeBaseData;
                                            if (cTubeBase != null)
                                            {
                                                // The circular tube base reads CTubeBaseForces, not
                                                // RTubeBaseForces; each base type takes forces only
                                                // from its own entry.
                                                this.CTubeBase.ApplyEdata(cTubeBase, idata.CTubeBaseForces.Forces.ForcesWebFlange);
                                            }
                                            else
                                            {
                                                BCFData bcf = id as BCFData;
                                                if (bcf != null)
                                                {
                                                    this.BCF.Update(bcf);
                                                }
                                                else
                                                {
                                                    SpliceData splice = id as SpliceData;
                                                    if (splice != null)
                                                    {
                                                        // Splice data goes to DrawSplice, not to a method
                                                        // named Draw or Update.
                                                        this.Splice.DrawSplice(splice);
                                                    }
                                                    else
                                                    {
                                                        TubeTrussData tubeTruss = id as TubeTrussData;
                                                        if (tubeTruss != null)
                                                        {
                                                            // When ConnData matches none of these ten types,
                                                            // Update returns without drawing anything.
                                                            this.TubeTruss.ApplyEdata(tubeTruss);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Static, so it needs no DrawManager instance. The cast with 'as' yields null for a null
        /// canvas or one that is not a DrawCanvas, and such a canvas is left untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UpdateCanvas(System.Windows.Controls.Canvas canvas)
        {
            // DrawDataUpdate is called only on a DrawCanvas; a plain Canvas has no such method.
            DrawCanvas dc = canvas as DrawCanvas;
            if (dc != null)
                dc.DrawDataUpdate();
        }

    } // End of class

}
