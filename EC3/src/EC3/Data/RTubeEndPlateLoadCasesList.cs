using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using BraveRex.Data;
using PL = EC3.Properties.Resources;
using BraveRex;


namespace EC3.Data
{
    public class RTubeEndPlateLoadCasesList : LoadCasesList<RTubeEndplateForces>, ILoadCasesList
    {
        #region Static Properties

        public static uint CurrentVersion
        {
            get { return 1; }
        }

        #endregion


        #region Public Attributes

        public ClassVersion<RTubeEndPlateLoadCasesList> _CTubeEndPlateLoadCasesListVersion;

        #endregion


        #region Public Methods

        /// <summary>
        /// Add a force case to the selected Rtube endplate
        /// </summary>
        /// <param name="newCase"> new Metal force case </param>
        /// <returns>false if the new case didn't added to the list</returns>
        public bool Add(RTubeEndplateForces newCase)
        {
            uint availableIndex = 0;
            // GetFreeIndex returning 0 means no index is free; the case is then not added and
            // keeps its previous Index.
            availableIndex = GetFreeIndex(newCase);
            if (availableIndex == 0)
                return false;
            newCase.Index = availableIndex;

            // Index is set before the case joins the list, so views refreshed below see the final
            // value.
            m_Cases.Items.Add(newCase);

            // Views are refreshed only after a successful add; a rejected case leaves the list and
            // views untouched.
            m_Cases.RefreshAllViews();
            return true;
        }


        /// <summary>
        /// Updates the a RTubeEndplate in the m_Cases
        /// </summary>
        /// <param name="newCase"> The updated RTubeEndplate with its new forces </param>
        /// <returns>false if the update didn't work</returns>
        public bool Update(int index, RTubeEndplateForces newCase)
        {
            uint oldIndex;
            // Out-of-range positions, negative or at or past Count, are rejected before any change
            // is made.
            if (index < 0) return false;
            if (index >= m_Cases.Items.Count) return false;
            // returns the available index (before the update)
            oldIndex = m_Cases.Items[index].Index;

            // replace the old endplate index to the new one for the Database
            newCase.Index = oldIndex;

            // The incoming case takes over the replaced case's Index, so the stored identity stays
            // the same across edits while all forces are replaced.
            m_Cases.Items[index] = newCase;

            m_Cases.RefreshAllViews();
            return true;
        }



        /// <summary>
        /// Set all the the fields of the rTube endplate Forces, it CREATES a new Force and adds it to the list
        /// </summary>
        /// <param name="name"> The inputted number of the new force </param>
        /// <param name="primN"> The inputted Primary N force </param>
        /// <param name="primV"> The inputted Primary V force </param>
        /// <param name="primM"> The inputted Primary M force </param>
        /// <param name="secN"> The inputted Secondary N force </param>
        /// <param name="secV"> The inputted Secondary V force </param>
        /// <param name="secM"> The inputted Secondary M force </param>
        public void SetForces(string name, double primN, double primV, double primM, double secN, double secV, double secM)
        {
            RTubeEndplateForces endplateForce = null;
            uint availableIndex = 0;

            // A fresh object is built each call, so repeated calls with the same name add separate
            // cases instead of overwriting one.
            endplateForce = new RTubeEndplateForces();

            // find the free Index
            availableIndex = GetFreeIndex(endplateForce);
            // The index is assigned as returned, with no check for 0 as done in Add.
            endplateForce.Index = availableIndex;

            endplateForce.Name = name;

            //  set Primary forces
            endplateForce.Forces.NBarForce = primN;
            endplateForce.Forces.VBarForce = primV;
            endplateForce.Forces.Moment = primM;

            // set Secondary forces
            endplateForce.ForcesLeft.NBarForce = secN;
            endplateForce.ForcesLeft.VBarForce = secV;
            endplateForce.ForcesLeft.Moment = secM;

            m_Cases.Items.Add(endplateForce);

            m_Cases.RefreshAllViews();
        }

        /// <summary>
        /// Reactions are accepted and ignored for this joint type; no case is created.
        /// </summary>
        public void SetReactions(string name, double N, double Vy, double Vz, double My, double Mz) { }
        /// <summary>
        ///  Deletes all the forces in the forcesList
        /// </summary>
        public void Clear()
        {
            m_Cases.Items.Clear();
            m_Cases.RefreshAllViews();
        }

        #endregion


        #region Constructor

        public RTubeEndPlateLoadCasesList()
        {
            // Created per instance so each list carries its own version record alongside
            // CurrentVersion.
            _CTubeEndPlateLoadCasesListVersion = new ClassVersion<RTubeEndPlateLoadCasesList>();
        }

        #endregion
    }
}
