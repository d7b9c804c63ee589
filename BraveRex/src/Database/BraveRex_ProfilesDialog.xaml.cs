/*
 * Hosts a profile picker window: each constructor builds the window's UI and then makes a new
 * ProfileDatabase, seeded with the project's section list and a shape filter, a database filter or
 * both, the DataContext that the event handlers work through.
 */
using System.Windows;

namespace BraveRex.Database
{
    public partial class ProfilesDialog : Window
    {
        public ProfilesDialog(BraveRex.Data.SectionList projectProfiles, int[] shapeFilter)
            : base()
        {
            // The generated UI setup runs first, so the fields that the event handlers use exist
            // before any binding against the new DataContext happens.
            InitializeComponent();
            DataContext = new ProfileDatabase(projectProfiles, shapeFilter);
        }

        public ProfilesDialog(BraveRex.Data.SectionList projectProfiles, string[] databaseFilter)
            : base()
        {
            InitializeComponent();
            DataContext = new ProfileDatabase(projectProfiles, databaseFilter);
        }

        public ProfilesDialog(BraveRex.Data.SectionList projectProfiles, int[] shapeFilter, string[] databaseFilter)
            : base()
        {
            InitializeComponent();
            DataContext = new ProfileDatabase(projectProfiles, shapeFilter, databaseFilter);
        }
    }
}
