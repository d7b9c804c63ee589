/*
 * Keeps the project-wide catalogue lists (materials, concretes, sections, thicknesses, bolt
 * diameters, bolt classes and anchor classes) as general data. Each list sits behind a property
 * whose setter stores the new list and then calls OnPropertyChanged with a key from DataStrings,
 * so replacing a whole list is announced, while edits inside a list are not raised here. The
 * constructor assigns every list through these setters.
 */
using BraveRex.Data;
using System.Xml.Serialization;

namespace EC3.Data
{
    public class GeneralData:GeneralBase<ProjectData, GeneralData,ElementData, IssueData>
    {
        #region private

        private MaterialList materials;
        /// <summary>
        /// Concretes share the MaterialList type with Materials but are kept in a list of their
        /// own.
        /// </summary>
        private MaterialList concrete;
        private SectionList sections;
        private ThicknessList thicknesslist;
        private BoltDiameterList diameterlist;
        private BoltClassList classlist;
		private BoltClassList anchorClassList;
        #endregion

        #region properties

        public MaterialList Materials
        {
            get { return materials; }
            set
            {
                materials = value;
                OnPropertyChanged(DataStrings.Materials);
            }
        }

        public MaterialList Concretes
        {
            get { return concrete; }
            set { concrete = value;
                OnPropertyChanged(DataStrings.Concretes);
            }
        }

        public SectionList Sections
        {
            get { return sections; }
            set { sections = value;
                OnPropertyChanged(DataStrings.Sections);
            }
        }

        public ThicknessList Thicknesses
        {
            get { return thicknesslist; }
            set { thicknesslist = value; OnPropertyChanged(DataStrings.Thicknesses); }
        }

        public BoltDiameterList DiameterList
        {
            get { return diameterlist; }
            set { diameterlist = value;
                OnPropertyChanged(DataStrings.BoltDiameterList);
            }
        }

        public BoltClassList ClassList
        {
            get { return classlist; }
            set { classlist = value;
                OnPropertyChanged(DataStrings.BoltClassList);
            }
        }

		public BoltClassList AnchorClassList
		{
			get { return anchorClassList; }
			set
			{
			    anchorClassList = value;
			    // Sends the same key as ClassList, so a listener on that key is told of a change
			    // to either bolt class list.
			    OnPropertyChanged(DataStrings.BoltClassList);
			}
		}
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public GeneralData()
        {
            // Assigning through the setters rather than the fields means every list property
            // starts non-null and each assignment already raises a change notification.
            Materials = new MaterialList();
            Concretes = new MaterialList();
            Sections = new SectionList();
			Thicknesses = new ThicknessList();
            DiameterList = new BoltDiameterList();
            ClassList = new BoltClassList();
			AnchorClassList = new BoltClassList();
        }
    
    }
}
