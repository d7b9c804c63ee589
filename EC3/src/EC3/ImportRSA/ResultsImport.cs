using System.Collections.ObjectModel;
using System.Windows;
using EC3.Data;
using EC3.Properties;
using BraveRex.Data;

namespace EC3.ImportRSA {
    /// <summary>   Results import. </summary>
    public class ResultsImport : BaseData {
        /// <summary>
        /// The constructor and ClearData set the same defaults for the numbers, visibilities,
        /// IsChangeBars and forces, so a cleared object starts out like a new one in those fields.
        /// </summary>
        private ForcesData primaryForces;
        private ForcesData secondaryForces;
        private string nodeNumber;
        private string primaryNumber;
        private string primaryName;
        private string secondaryNumber;
        private string secondaryName;
        private string loadCaseNumber;
        private string diag1Number;
        private string diag2Number;
        private Visibility secondaryExist;
        private Visibility diag1Exist;
        private Visibility diag2Exist;
        private ObservableCollection<string> listErrors;
        private bool isChangeBars;

        /// <summary>   Initializes a new instance of the <see cref="ResultsImport"/> class. </summary>
        public ResultsImport() {
            // One collection is created here and never replaced, so a binding to ListErrors stays
            // attached for the object's lifetime.
            listErrors = new ObservableCollection<string>();
            nodeNumber = string.Empty;
            primaryNumber = string.Empty;
            secondaryNumber = string.Empty;
            loadCaseNumber = string.Empty;
            diag1Number = string.Empty;
            diag2Number = string.Empty;
            // The default bar names come from resources, so their text depends on the UI culture
            // in effect when the object is built.
            primaryName = Resources.ApexGeom_Beam1;
            secondaryName = Resources.ApexGeom_Beam2;
            isChangeBars = false;
            secondaryExist = Visibility.Visible;
            // Hidden, unlike Collapsed, keeps the layout space of the diagonal controls. A
            // diagonal becoming visible therefore does not shift the rest of the view.
            diag1Exist = Visibility.Hidden;
            diag2Exist = Visibility.Hidden;
            primaryForces = new ForcesData();
            secondaryForces = new ForcesData();
        }

        /// <summary>   Gets or sets the number of the node. </summary>
        /// <value> The number of the node. </value>
        public string NodeNumber {
            get => nodeNumber;
            set {
                nodeNumber = value;
                OnPropertyChanged(nameof(NodeNumber));
            }
        }

        /// <summary>   Gets or sets the number of the primary. </summary>
        /// <value> The number of the primary. </value>
        public string PrimaryNumber {
            get => primaryNumber;
            set {
                primaryNumber = value;
                OnPropertyChanged(nameof(PrimaryNumber));
            }
        }

        /// <summary>   Gets or sets the number of the diag 1. </summary>
        /// <value> The number of the diag 1. </value>
        public string Diag1Number {
            get => diag1Number;
            set {
                diag1Number = value;
                OnPropertyChanged(nameof(Diag1Number));
            }
        }

        /// <summary>   Gets or sets the number of the diag 2. </summary>
        /// <value> The number of the diag 2. </value>
        public string Diag2Number {
            get => diag2Number;
            set {
                diag2Number = value;
                OnPropertyChanged(nameof(Diag2Number));
            }
        }

        /// <summary>   Gets or sets the number of the secondary. </summary>
        /// <value> The number of the secondary. </value>
        public string SecondaryNumber {
            get => secondaryNumber;
            set {
                secondaryNumber = value;
                OnPropertyChanged(nameof(SecondaryNumber));
            }
        }

        /// <summary>   Gets or sets the name of the primary. </summary>
        /// <value> The name of the primary. </value>
        public string PrimaryName {
            get => primaryName;
            set {
                primaryName = value;
                OnPropertyChanged(nameof(PrimaryName));
            }
        }

        /// <summary>   Gets or sets the secondary bar names. </summary>
        /// <value> The secondary bar names. </value>
        public string SecondaryName {
            get => secondaryName;
            set {
                secondaryName = value;
                OnPropertyChanged(nameof(SecondaryName));
            }
        }

        /// <summary>   Gets or sets a value indicating whether the secondary exist. </summary>
        /// <value> True if secondary exist, false if not. </value>
        public Visibility SecondaryExist {
            get => secondaryExist;
            set {
                secondaryExist = value;
                OnPropertyChanged(nameof(SecondaryExist));
            }
        }

        /// <summary>   Gets or sets a value indicating whether the diag 1 exist. </summary>
        /// <value> True if diag 1 exist, false if not. </value>
        public Visibility Diag1Exist {
            get => diag1Exist;
            set {
                diag1Exist = value;
                OnPropertyChanged(nameof(Diag1Exist));
            }
        }

        /// <summary>   Gets or sets a value indicating whether the diag 2 exist. </summary>
        /// <value> True if diag 2 exist, false if not. </value>
        public Visibility Diag2Exist {
            get => diag2Exist;
            set {
                diag2Exist = value;
                OnPropertyChanged(nameof(Diag2Exist));
            }
        }

        /// <summary>   Gets or sets the number of the load case. </summary>
        /// <value> The number of the load case. </value>
        public string LoadCaseNumber {
            get => loadCaseNumber;
            set {
                loadCaseNumber = value;
                OnPropertyChanged(nameof(LoadCaseNumber));
            }
        }

        /// <summary>   Gets or sets a value indicating whether this object is change bars. </summary>
        /// <value> True if this object is change bars, false if not. </value>
        public bool IsChangeBars {
            get => isChangeBars;
            set {
                isChangeBars = value;
                OnPropertyChanged(nameof(IsChangeBars));
            }
        }

        /// <summary>   Clears the data. </summary>
        public void ClearData() {
            // The collection is emptied in place rather than recreated, so bound lists see a Reset
            // and stay connected.
            ListErrors.Clear();
            // These assignments go through the properties, so each one raises its own change
            // notification.
            NodeNumber = string.Empty;
            PrimaryNumber = string.Empty;
            SecondaryNumber = string.Empty;
            LoadCaseNumber = string.Empty;
            IsChangeBars = false;
            SecondaryExist = Visibility.Visible;
            Diag1Exist = Visibility.Hidden;
            Diag2Exist = Visibility.Hidden;
            // The force fields are written directly and raise no property notification from this
            // class. The same ForcesData instances are kept and only their values are zeroed.
            // After this, GetPrimaryForces and GetSecondaryForces return 0.0 for N, V and M.
            primaryForces.NBarForce = 0.0;
            primaryForces.VBarForce = 0.0;
            primaryForces.MomentY = 0.0;
            secondaryForces.NBarForce = 0.0;
            secondaryForces.VBarForce = 0.0;
            secondaryForces.MomentY = 0.0;
        }

        /// <summary>   Adds an error. </summary>
        /// <param name="error">    The error. </param>
        public void AddError(string error) {
            // Entries are appended in call order. Duplicates are kept, and no check is made on the
            // text.
            listErrors.Add(error);
        }

        /// <summary>   Gets the list errors. </summary>
        /// <value> The list errors. </value>
        public ObservableCollection<string> ListErrors => listErrors;

        /// <summary>   Sets the primary forces. </summary>
        /// <param name="N">    The n coordinate. </param>
        /// <param name="V">    The v coordinate. </param>
        /// <param name="M">    The m to process. </param>
        public void SetPrimaryForces(double N, double V, double M) {
            // The values are stored as given, with no sign change, unit conversion or validation.
            // No change notification is raised here, so a view showing forces must read them again
            // through GetPrimaryForces.
            primaryForces.NBarForce = N;
            primaryForces.VBarForce = V;
            primaryForces.MomentY = M;
        }

        /// <summary>   Sets the secondary forces. </summary>
        /// <param name="N">    The n coordinate. </param>
        /// <param name="V">    The v coordinate. </param>
        /// <param name="M">    The m to process. </param>
        public void SetSecondaryForces(double N, double V, double M) {
            // This stores the secondary values the same way as SetPrimaryForces, with no check
            // against SecondaryExist. Values can be held even while the secondary bar is hidden.
            secondaryForces.NBarForce = N;
            secondaryForces.VBarForce = V;
            secondaryForces.MomentY = M;
        }

        /// <summary>   Gets the primary forces. </summary>
        /// <param name="N">    [out] The n coordinate. </param>
        /// <param name="V">    [out] The v coordinate. </param>
        /// <param name="M">    [out] The m. </param>
        public void GetPrimaryForces(out double N, out double V, out double M) {
            // This returns the stored values. Before any Set call or after ClearData, they are the
            // zeros from initialisation or clearing.
            N = primaryForces.NBarForce;
            V = primaryForces.VBarForce;
            M = primaryForces.MomentY;
        }

        /// <summary>   Gets the secondary forces. </summary>
        /// <param name="N">    [out] The n coordinate. </param>
        /// <param name="V">    [out] The v coordinate. </param>
        /// <param name="M">    [out] The m. </param>
        public void GetSecondaryForces(out double N, out double V, out double M) {
            // This returns whatever was last stored for the secondary bar, whatever SecondaryExist
            // is currently set to.
            N = secondaryForces.NBarForce;
            V = secondaryForces.VBarForce;
            M = secondaryForces.MomentY;
        }
    }
}
