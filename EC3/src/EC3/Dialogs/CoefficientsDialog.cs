/*
 * Shows a WPF dialog for partial safety coefficients and a national annex value. The constructor
 * binds a fresh view model as the data context. Init copies values from code parameter data into
 * that view model, so it must run after construction. The OK and Cancel handlers set DialogResult,
 * which ends ShowDialog with true or false.
 */
#pragma warning disable 1591

namespace EC3.Dialogs {
    using System.Windows;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    
    public partial class CoefficientsDialog : System.Windows.Window {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CoefficientsDialog() {
            InitializeComponent();
            // Init casts DataContext to this type, so setting another data context object would
            // make Init throw InvalidCastException.
            this.DataContext = new CoefficientsDialogViewModel();
        }
        
        /// <summary>
        /// Copies each value one way into the view model; nothing here writes edits back to
        /// codeParams.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Init(EC3.Data.CodeParametersData codeParams) {
            ((CoefficientsDialogViewModel)this.DataContext).GammaM0 = codeParams.PartialSafetyCoeffM0;
            ((CoefficientsDialogViewModel)this.DataContext).GammaM1 = codeParams.PartialSafetyCoeffM1;
            ((CoefficientsDialogViewModel)this.DataContext).GammaM2 = codeParams.PartialSafetyCoeffM2;
            ((CoefficientsDialogViewModel)this.DataContext).GammaM3 = codeParams.PartialSafetyCoeffM3;
            ((CoefficientsDialogViewModel)this.DataContext).GammaM3ser = codeParams.PartialSafetyCoeffM3ser;
            ((CoefficientsDialogViewModel)this.DataContext).GammaM5 = codeParams.PartialSafetyCoeffM5;
            ((CoefficientsDialogViewModel)this.DataContext).GammaC = codeParams.PartialSafetyCoeffC;
            ((CoefficientsDialogViewModel)this.DataContext).NadAnex = codeParams.NadAnex;
        }
        
        /// <summary>
        /// DialogResult true closes a window opened by ShowDialog, which then returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OKButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.DialogResult = true;
        }
        
        /// <summary>
        /// False closes the window the same way, so ShowDialog returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.DialogResult = false;
        }
    }
}

#pragma warning restore 1591
