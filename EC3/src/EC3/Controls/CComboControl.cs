/*
 * Wraps the inner combo box `cbo` so it shows the bound Material items plus one trailing extra
 * entry whose name comes from a resource string. Changing ItemsSource rebuilds that list and tries
 * to keep the previous selection by name. The string flag IsHand records whether that trailing
 * entry is selected. SelectedIndex is pushed into the combo box only while IsHand is "True".
 * Picking a source item updates SelectedIndex and raises SelectionChanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BraveRex.Data;

namespace EC3.Controls
{
    /// <summary>
    /// Interaction logic for CComboControl.xaml
    /// </summary>
    public partial class CComboControl : UserControl
    {
        #region Members

        /// <summary>
        /// Raised only when a source item (or no item) is selected, not the trailing entry; it
        /// passes the inner combo box's sender and arguments.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;
        #endregion


        #region "ItemsSource Member"
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(CComboControl), new PropertyMetadata(new PropertyChangedCallback(OnItemsSourceChanged)));
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Fires on every new ItemsSource value, so the combo box list and selection are rebuilt
        /// each time.
        /// </summary>
        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CComboControl ctl = d as CComboControl;
            if (ctl != null)
            {
                ctl.SetItems();
            }
        }
        #endregion

        #region "Materials Member"
        /// <summary>
        /// A copy of the source items with the trailing entry added; iMaterial is that entry's
        /// index, always Count - 1.
        /// </summary>
        List<Material> Materials;
        int iMaterial;
        #endregion

        public void SetItems()
        {
            // With no previous selection, s stays empty, so only an item with an empty name can
            // match.
            string s = string.Empty;
            int i = -1;
            if (cbo != null)
            {
                if (cbo.SelectedItem != null)
                {
                    s = ((Material)cbo.SelectedItem).Name;
                }
            }

            Materials = new List<Material>();
            // A null ItemsSource adds no source items.
            foreach (Material item in ItemsSource ?? new List<Material>())
            {
                Materials.Add(item);
            }
            Materials.Add(new Material() { Name = EC3.Properties.Resources.ColBase_Crm });

            iMaterial = Materials.Count - 1;
            cbo.ItemsSource = Materials;

            // Finds the index of the previously selected name; with no match the loop runs out at
            // Count - 1, selecting the trailing entry. Example: three source items [A, B, C] with
            // B selected gives i = 1; if B is gone, i = 3.
            foreach (Material cm in Materials)
            {
                i++;
                if (cm.Name == s)
                {
                    break;
                }
            }
            cbo.SelectedIndex = i;
        }

        #region "SelectedIndex"
        public static readonly DependencyProperty SelectedIndexProperty =
          DependencyProperty.Register("SelectedIndex", typeof(int), typeof(CComboControl), new PropertyMetadata(new PropertyChangedCallback(OnSelectedIndexPropertyChanged)));

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }
        private static void OnSelectedIndexPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CComboControl ctl = d as CComboControl;
            if (ctl != null)
            {
                ctl.SetIndex();
            }
        }

        /// <summary>
        /// Only applies while the trailing entry is selected, so a bound index can move the
        /// selection off it.
        /// </summary>
        public void SetIndex()
        {
            if (IsHand == "True")
            {
                cbo.SelectedIndex = SelectedIndex;
            }
        }
        #endregion

        #region "IsHand"
        /// <summary>
        /// A string flag compared with "True" and "False"; it defaults to "False".
        /// </summary>
        public static readonly DependencyProperty IsHandProperty =
          DependencyProperty.Register("IsHand", typeof(string), typeof(CComboControl), new PropertyMetadata("False", new PropertyChangedCallback(OnIsHandPropertyChanged)));

        public string IsHand
        {
            get { return (string)GetValue(IsHandProperty); }
            set { SetValue(IsHandProperty, value); }
        }
        private static void OnIsHandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CComboControl ctl = d as CComboControl;
            if (ctl != null)
            {
                ctl.SetIsHand();
            }
        }

        public void SetIsHand()
        {
            // Any value other than "False", not just "True", selects the trailing entry.
            if (IsHand != "False")
            {
                cbo.SelectedIndex = iMaterial;
            }
        }

        #endregion

        public CComboControl()
        {
            InitializeComponent();
        }

        private void leCC_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Indexes below iMaterial are source items or -1 (nothing selected, as while the list
            // is rebuilt); only the trailing entry takes the else branch.
            if (cbo.SelectedIndex < iMaterial)
            {
                SelectedIndex = cbo.SelectedIndex;
                if (SelectionChanged != null)
                {
                    // Renames the inner combo box to MName so handlers can tell which control
                    // raised the event.
                    cbo.Name = MName;
                    SelectionChanged(sender, e);
                }
                // SelectedIndex is assigned while IsHand may still be "True", so SetIndex writes
                // back the same index before the flag is cleared.
                IsHand = "False";
            }
            else
            {
                IsHand = "True";
            }
        }

        private string mName;

        public string MName
        {
            get { return mName; }
            set { mName = value; }
        }


    }
}
