/*
 * Shows a modal-style window with three combo boxes for the UI culture, the report culture and the
 * national annex, each item identified by its string Tag. The constructor restyles the window for
 * one application name, hides some items for the EC7FD and EC3SC application types, and then
 * preselects the current culture names. OkOk applies only the choices that differ from the names
 * captured at start-up, then closes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BraveRex.Dialogs
{
	/// <summary>
	/// Interaction logic for CultureSelectorDialog.xaml
	/// </summary>
	public partial class CultureSelectorDialog : Window
	{
		/// <summary>
		/// Filled by SelectCurrentCultures during construction and read by OkOk, so an unchanged
		/// choice is not written back.
		/// </summary>
		string OldUICulture;
		string OldReportsCulture;
		string OldNationalAnnexCulture;
		
		/// <summary>
		/// Hiding runs before SelectCurrentCultures. Selection does not check visibility, so a
		/// current culture that is hidden is still selected. With a null owner the window keeps its
		/// own Owner and Background.
		/// </summary>
		public CultureSelectorDialog( Window owner = null )
		{
			this.InitializeComponent();
			
			if ( Workspace.GetApplicationName() == "<styled application name>" )
			{
				gMainGrid.Style = (System.Windows.Style) Application.Current.Resources["<main grid style>"];
				
				// Only direct children of the grid and the panel are restyled, not nested
				// elements.
				foreach ( FrameworkElement element in gMainGrid.Children )
					if ( element is Border ) element.Style = (System.Windows.Style) Application.Current.Resources["BaseColorPanel"];
				
				foreach ( FrameworkElement element in sMainPanel.Children )
					if ( element is Button ) element.Style = (System.Windows.Style) Application.Current.Resources["BaseRound"];
			}
			
			//set owner:
			if ( owner != null )
			{
				this.Owner = owner;
				this.Background = owner.Background;
			}
			
			HideCulturesForEC7FD();
			HideCulturesForEC3SC();
			SelectCurrentCultures();
		}

		/// <summary>
		/// For the EC7FD type only, collapses matching items rather than removing them, so they
		/// stay in Items. One culture is hidden from both culture lists. It also appears first in
		/// the annex list, so it is hidden there together with six more annexes.
		/// </summary>
		void HideCulturesForEC7FD()
		{
			if ( Workspace.GetApplicationType() != AppType.EC7FD ) return;

			string hiddenCulture = "<EC7FD hidden culture>";
			string[] hiddenAnnexes =
			{
				hiddenCulture,
				"<EC7FD hidden annex 2>",
				"<EC7FD hidden annex 3>",
				"<EC7FD hidden annex 4>",
				"<EC7FD hidden annex 5>",
				"<EC7FD hidden annex 6>",
				"<EC7FD hidden annex 7>"
			};

			foreach ( ComboBoxItem selcombo in UICultureCombo.Items )
			{
				if ( selcombo.Tag as string == hiddenCulture )
					selcombo.Visibility = System.Windows.Visibility.Collapsed;
			}

			foreach ( ComboBoxItem selcombo in ReportCultureCombo.Items )
			{
				if ( selcombo.Tag as string == hiddenCulture )
					selcombo.Visibility = System.Windows.Visibility.Collapsed;
			}

			foreach ( ComboBoxItem selcombo in NationalAnnexCombo.Items )
			{
				if ( hiddenAnnexes.Contains( selcombo.Tag as string ) )
					selcombo.Visibility = System.Windows.Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Same scheme as HideCulturesForEC7FD for the EC3SC type, with one culture and ten annex
		/// tags in all.
		/// </summary>
		void HideCulturesForEC3SC()
		{
			if ( Workspace.GetApplicationType() != AppType.EC3SC ) return;

			string hiddenCulture = "<EC3SC hidden culture>";
			string[] hiddenAnnexes =
			{
				hiddenCulture,
				"<EC3SC hidden annex 2>",
				"<EC3SC hidden annex 3>",
				"<EC3SC hidden annex 4>",
				"<EC3SC hidden annex 5>",
				"<EC3SC hidden annex 6>",
				"<EC3SC hidden annex 7>",
				"<EC3SC hidden annex 8>",
				"<EC3SC hidden annex 9>",
				"<EC3SC hidden annex 10>"
			};

			foreach ( ComboBoxItem selcombo in UICultureCombo.Items )
			{
				if ( selcombo.Tag as string == hiddenCulture )
					selcombo.Visibility = System.Windows.Visibility.Collapsed;
			}

			foreach ( ComboBoxItem selcombo in ReportCultureCombo.Items )
			{
				if ( selcombo.Tag as string == hiddenCulture )
					selcombo.Visibility = System.Windows.Visibility.Collapsed;
			}

			foreach ( ComboBoxItem selcombo in NationalAnnexCombo.Items )
			{
				if ( hiddenAnnexes.Contains( selcombo.Tag as string ) )
					selcombo.Visibility = System.Windows.Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Items are matched by Tag string. If no Tag equals the current name, the combo is left
		/// without a selection.
		/// </summary>
		void SelectCurrentCultures()
		{
			OldUICulture = Culture.CurrentCultureName;
			foreach ( ComboBoxItem selcombo in UICultureCombo.Items )
			{
				if ( selcombo.Tag as string == OldUICulture )
				{
					selcombo.IsSelected = true;
				}
			}

			OldReportsCulture = Culture.CurrentReportCultureName;
			foreach ( ComboBoxItem selcombo in ReportCultureCombo.Items )
			{
				if ( selcombo.Tag as string == OldReportsCulture )
				{
					selcombo.IsSelected = true;
				}
			}

			OldNationalAnnexCulture = Culture.CurrentNationalAnnexName;
			foreach ( ComboBoxItem selcombo in NationalAnnexCombo.Items )
			{
				if ( selcombo.Tag as string == OldNationalAnnexCulture )
				{
					selcombo.IsSelected = true;
				}
			}
		}

		/// <summary>
		/// Each combo is handled on its own, in the order UI, report, annex. A null selection or an
		/// unchanged Tag leaves that setting alone.
		/// </summary>
		void OkOk( object sender, ExecutedRoutedEventArgs e )
		{
			ComboBoxItem selected = UICultureCombo.SelectedItem as ComboBoxItem;
			if ( selected != null && selected.Tag as string != OldUICulture )
				Culture.CurrentCulture = CultureInfo.GetCultureInfo( selected.Tag as string );

			selected = ReportCultureCombo.SelectedItem as ComboBoxItem;
			if ( selected != null && selected.Tag as string != OldReportsCulture )
				Culture.CurrentReportCulture = CultureInfo.GetCultureInfo( selected.Tag as string );

			selected = NationalAnnexCombo.SelectedItem as ComboBoxItem;
			if ( selected != null && selected.Tag as string != OldNationalAnnexCulture )
				Culture.CurrentNationalAnnex = CultureInfo.GetCultureInfo( selected.Tag as string );

			Close();
		}

		/// <summary>
		/// Opening and at once closing the UI culture drop-down leaves it closed. Only this combo
		/// is touched.
		/// </summary>
		void OkLoaded( object sender, RoutedEventArgs e )
		{
			UICultureCombo.IsDropDownOpen = true;
			UICultureCombo.IsDropDownOpen = false;
		}

		void FormActivated( object sender, EventArgs e )
		{	

		}

	}
}
