namespace EC3.ImportRSA
{
    using EC3.Data;
    using EC3.Properties;
    using BraveRex.Data;
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Media.Media3D;
    using RobotOM;

    /// <summary>
    /// The base class for all connection import of RSA Robot
    /// </summary>
    public class ConnImport
    {
        /// <summary>
        /// The major version required for Robot
        /// </summary>
        private const double RobotMajorVersion = 14.0;

        /// <summary>
        /// The precision value.
        /// </summary>
        protected const double dx = 0.0000000000001;

        /// <summary>
        /// The process name of the Robot application
        /// </summary>
        private const string RobotProcessName = "ROBOT_PROCESS_NAME";

        // COM Automation objects of RSA
        #region Robot

        /// <summary>
        /// Robot application instance
        /// </summary>
        protected RobotOM.RobotApplication rsaApp;

        /// <summary>
        /// Node Server instance of Robot
        /// </summary>
        protected RobotOM.IRobotNodeServer nodesSrv;

        /// <summary>
        /// Bar Server instance of Robot
        /// </summary>
        protected RobotOM.IRobotBarServer barsSrv;

        /// <summary>
        /// Case Server instance of Robot
        /// </summary>
        protected RobotOM.IRobotCaseServer casesSrv;

        /// <summary>
        /// Bar forces Server instance of Robot
        /// </summary>
        protected RobotOM.IRobotBarForceServer barsForces;

        /// <summary>
        /// Bar selection instance of Robot
        /// </summary>
        protected RobotOM.RobotSelection selBars;
        #endregion

        /// <summary>
        /// Gets a value indicating whether Robot is running
        /// </summary>
        private bool IsRobotRunning
        {
            get
            {
                // By name: a process that exits while all of them are read throws on its name.
                return Process.GetProcessesByName(RobotProcessName).Length > 0;
            }
        }

        /// <summary>
        /// Initialize an instance of class ConnImport
        /// </summary>
        /// <param name="projectData">The projetc data</param> 
        public bool Initialize(ProjectData projectData)
        {
            // Without a connection, an open project of a framed or shell type, or calculated
            // results, it adds the error to the list and reports failure.
            bool result = true;

            object subject = null;

            RobotOM.IRobotProjectType robotType;

            // Clears previous errors first, so ListErrors afterwards holds only the problems found
            // by this call.
            projectData.Element.ResultsImport.ClearData();

            // Checked before any COM activation so a missing process gives a clear message instead
            // of the connection-failure message.
            result = IsRobotRunning;
            if (!result)
            {
                projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_RSAIsNoRun);
                return false;
            }

            try
            {
                // CreateObject activates the program by its ProgID (where there is no COM, it makes
                // the class that carries that ProgID); an unregistered ProgID throws and is
                // reported below as a connection failure.
                subject = Microsoft.VisualBasic.Interaction.CreateObject("Robot.RobotApplication");

                if (subject != null)
                {
                    // This creates or attaches a separate COM object only to read the version; the
                    // object kept for later use is created again further down.

                    // RSA Version superior to 14
                    if (subject is RobotApplication && ((RobotApplication)subject).Version < RobotMajorVersion)
                    {
                        projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_AvailableVersionInfo);
                        return false;
                    }
                }
            }
            catch
            {
                projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_ConnectionFailure);
                return false;
            }

            // A connection made by an earlier call that fetched the servers is reused; the project,
            // structure type and results are not checked again and the server fields keep their
            // earlier values. After a call that failed, the connection is made and checked again.
            if (rsaApp != null && selBars != null)
            {
                return result;
            }

            try
            {
                rsaApp = (RobotOM.RobotApplication)Microsoft.VisualBasic.Interaction.CreateObject("Robot.RobotApplication");
            }
            catch
            {
                projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_ConnectionFailure);
                return false;
            }

            // IsActive is a COM integer flag, and 0 means no project is open.
            if (rsaApp.Project.IsActive == 0)
            {
                projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_NoOpenProject);
                return false;
            }

            robotType = rsaApp.Project.Type;
            switch (robotType)
            {
                case RobotOM.IRobotProjectType.I_PT_FRAME_2D:
                case RobotOM.IRobotProjectType.I_PT_TRUSS_2D:
                case RobotOM.IRobotProjectType.I_PT_GRILLAGE:
                case RobotOM.IRobotProjectType.I_PT_FRAME_3D:
                case RobotOM.IRobotProjectType.I_PT_TRUSS_3D:
                case RobotOM.IRobotProjectType.I_PT_SHELL:
                case RobotOM.IRobotProjectType.I_PT_BUILDING:
                    // Only these framed and shell project types are accepted; results must already
                    // be calculated, otherwise the bar forces server would have nothing to read.
                    if (rsaApp.Project.Structure.Results.Available == 0)
                    {
                        projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_ResultsNotAvailable);
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }

                    break;

                // Plate projects fall through to the same error as unknown types.
                case RobotOM.IRobotProjectType.I_PT_PLATE:
                default:
                    projectData.Element.ResultsImport.ListErrors.Add(Resources.Import_IncorrectStructureType);
                    result = false;
                    break;
            }

            // Each server is fetched only while result holds. These fields are used by derived
            // classes in UpdateConnection and ChangeBarsConnection.
            if (result)
            {
                nodesSrv = rsaApp.Project.Structure.Nodes;
            }

            if (result)
            {
                barsSrv = rsaApp.Project.Structure.Bars;
            }

            if (result)
            {
                casesSrv = rsaApp.Project.Structure.Cases;
            }

            if (result)
            {
                barsForces = rsaApp.Project.Structure.Results.Bars.Forces;
            }

            if (result)
            {
                // The selection object is fetched for bars only, so later selection changes apply
                // to bars.
                selBars = rsaApp.Project.Structure.Selections.Get(RobotOM.IRobotObjectType.I_OT_BAR);
            }

            return result;
        }

        /// <summary>
        /// Update the connection
        /// </summary>
        /// <param name="projectData">The projetc data</param>
        public virtual void UpdateConnection(ProjectData projectData)
        {
        }

        /// <summary>
        /// Change the connection of the bars
        /// </summary>
        /// <param name="projectData">The project data</param>
        public virtual void ChangeBarsConnection(ProjectData projectData)
        {
        }

        /// <summary>
        /// Determines whether are parallel vectors
        /// </summary>
        /// <param name="vector1">Vector 1</param>
        /// <param name="vector2">Vector 2</param>
        /// <returns> Returns true if parallel, otherwise returns false</returns>
        protected bool AreParallelVectors(Vector3D vector1, Vector3D vector2)
        {
            bool are = false;
            // Fixed absolute tolerance on each component of the cross product, whose size grows
            // with the lengths of the vectors: with unit vectors it is about the sine of the
            // angle, so roughly 0.057 degrees. Long vectors need to be closer to parallel than
            // short ones. Zero-length vectors always count as parallel.
            double accuracy = 0.001;

            Vector3D vector3 = Vector3D.CrossProduct(vector1, vector2);
            if (Math.Abs(vector3.X) < accuracy && Math.Abs(vector3.Y) < accuracy && Math.Abs(vector3.Z) < accuracy)
            {
                are = true;
            }

            return are;
        }

        /// <summary>
        /// Determines whether are perpendicular vectors
        /// </summary>
        /// <param name="vector1">Vector 1</param>
        /// <param name="vector2">Vector 2</param>
        /// <returns> Returns true if  perpendicular, otherwise returns false</returns>
        protected bool ArePerpendicularVectors(Vector3D vector1, Vector3D vector2)
        {
            bool are = false;

            double dotPositionsProduct = Vector3D.DotProduct(vector1, vector2);

            // The tolerance is absolute and not scaled by vector length.
            if (Math.Abs(dotPositionsProduct) < 0.001)
            {
                are = true;
            }

            return are;
        }

        /// <summary>
        /// Determines whether a node lies on a bar: within the tolerance of the bar's line, and
        /// between its start and end nodes
        /// </summary>
        /// <param name="start">The bar's start node</param>
        /// <param name="end">The bar's end node</param>
        /// <param name="node">The node tested</param>
        /// <param name="tolerance">The largest distance from the bar's line, in model units</param>
        /// <returns>Returns true if the node lies on the bar, otherwise returns false</returns>
        protected bool IsNodeOnBar(IRobotNode start, IRobotNode end, IRobotNode node, double tolerance)
        {
            Vector3D bar = new Vector3D(end.X - start.X, end.Y - start.Y, end.Z - start.Z);
            Vector3D toNode = new Vector3D(node.X - start.X, node.Y - start.Y, node.Z - start.Z);
            double along = Vector3D.DotProduct(toNode, bar);

            return Vector3D.CrossProduct(bar, toNode).Length < tolerance * bar.Length && along >= 0d && along <= Vector3D.DotProduct(bar, bar);
        }

        /// <summary>
        /// Creates a new material from the Robot material data
        /// </summary>
        /// <param name="data">The Robot material data</param>
        /// <returns>The new material</returns>
        public BraveRex.Data.Material CreateNewMaterialFromRSA(IRobotMaterialData data)
        {
            BraveRex.Data.Material newMaterial;

            newMaterial = new BraveRex.Data.Material();

            // Each Robot value is converted directly with the DataCell cast; no unit conversion is
            // done here, so the values keep Robot's units.
            newMaterial.Young = (DataCell)data.E;
            newMaterial.Database = Resources.Import_RSA;
            // The name combines the Robot material name with Instruction_CN through the
            // Import_Material format string, so imported records can be told apart from database
            // ones.
            newMaterial.Name = String.Format(Resources.Import_Material, data.Name, Resources.Instruction_CN);
            newMaterial.Poissons = (DataCell)data.NU;
            newMaterial.Description = data.SecondName;
            newMaterial.Kirchoffs = (DataCell)data.Kirchoff;
            newMaterial.SelfWeight = (DataCell)data.RO;
            newMaterial.Resistance = (DataCell)data.RE;
            newMaterial.Maximum = (DataCell)data.RT;

            return newMaterial;
        }

        /// <summary>
        /// Creates a new section from the Robot section data
        /// </summary>
        /// <param name="data">The Robot section data</param>
        /// <returns>The new section</returns>
        public Section CreateNewSectionFromRSA(IRobotBarSectionData data)
        {
            Section sect;

            sect = new Section();

            // The Robot shape enum is stored as its integer value. Shape code 94 is mapped to -1,
            // so code that reads Type must treat -1 as this shape.
            sect.Type = (int)data.ShapeType;
            if (sect.Type == 94)
            {
                sect.Type = -1;
            }

            sect.Database = Resources.Import_RSA;
            sect.Name = String.Format(Resources.Import_Section, data.Name, Resources.Instruction_CN);
            // Each field is read by its Robot data value key. The H and B entries take the depth
            // and flange width, and EA and ES take the web and flange thicknesses.
            sect.H = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_D);
            sect.B = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_BF);
            sect.EA = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_TW);
            sect.ES = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_TF);
            sect.RA = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_RA);
            sect.RS = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_RI);
            sect.SX = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_AX);
            sect.SY = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_AY);
            sect.SZ = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_AZ);
            sect.IX = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_IX);
            sect.IY = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_IY);
            sect.IZ = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_IZ);
            sect.VPY = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_VPY);
            sect.VPZ = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_VPZ);
            sect.VY = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_VY);
            sect.VZ = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_VZ);
            sect.GAMMA = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_GAMMA);
            sect.IOMEGA = (DataCell)data.GetValue(IRobotBarSectionDataValue.I_BSDV_IOMEGA);

            return sect;
        }

        /// <summary>
        /// Check if the Section is an I Section
        /// </summary>
        /// <param name="sec">The Robot section</param>
        /// <returns>True if the section is an I section</returns>
        public bool IsSectionI(RobotOM.IRobotBarSectionShapeType sec)
        {
            bool isValid;
            RobotOM.IRobotBarSectionShapeType type;

            // The pass through the local variable has no effect; the switch works on sec directly.
            type = sec;

            isValid = false;

            switch (type)
            {
                case RobotOM.IRobotBarSectionShapeType.I_BSST_HEA:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_HEAA:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_HEB:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_HEC:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_HEM:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_HER:

                    isValid = true;
                    break;

                case RobotOM.IRobotBarSectionShapeType.I_BSST_HHEA:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_HHEB:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_HHEM:

                    isValid = false;
                    break;

                case RobotOM.IRobotBarSectionShapeType.I_BSST_IIPE:

                    isValid = false;
                    break;

                case RobotOM.IRobotBarSectionShapeType.I_BSST_IPE:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_IPEA:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_IPEO:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_IPER:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_IPEV:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_IPN:

                    isValid = true;
                    break;

                case RobotOM.IRobotBarSectionShapeType.I_BSST_MHEA:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_MHEB:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_MHEM:

                    isValid = false;
                    break;

                case RobotOM.IRobotBarSectionShapeType.I_BSST_MIPE:

                    isValid = false;
                    break;

                case RobotOM.IRobotBarSectionShapeType.I_BSST_PRS:

                    isValid = true;
                    break;

                default:

                    if (type == RobotOM.IRobotBarSectionShapeType.I_BSST_ISYM)
                    {
                        isValid = true;
                    }
                    else
                    {
                        isValid = false;
                    }

                    break;
            }

            return isValid;
        }

        /// <summary>
        /// Check if the section is a R section
        /// </summary>
        /// <param name="sec">The Robot section</param>
        /// <returns>True if the section is a R section</returns>
        public bool IsSectionR(RobotOM.IRobotBarSectionShapeType sec)
        {
            bool isValid;
            RobotOM.IRobotBarSectionShapeType type;

            type = sec;

            isValid = false;

            switch (type)
            {
                case RobotOM.IRobotBarSectionShapeType.I_BSST_RECT:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_TRND:

                    isValid = true;
                    break;

                default:

                    // TREC and TCAR are tested in the default branch; together with RECT and TRND
                    // they are the only shapes treated as R sections.
                    if (type == RobotOM.IRobotBarSectionShapeType.I_BSST_TREC)
                    {
                        isValid = true;
                    }
                    else
                    {
                        if (type == RobotOM.IRobotBarSectionShapeType.I_BSST_TCAR)
                        {
                            isValid = true;
                        }
                        else
                        {
                            isValid = false;
                        }
                    }

                    break;
            }

            return isValid;
        }
    }
}
