/*
 * Code-behind for a WPF window that edits report personalization held in a CommonData data
 * context. When the window loads, it hides the element ID controls and collapses their grid row.
 * Command handlers move an item up, pick or clear a logo image, and load or save defaults through
 * the data context. The handlers that use the data context return early when it is not a
 * CommonData.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using BraveRex.Data;
using BraveRex.Data.Personalization;
using BraveRex.Properties;
using Microsoft.Win32;

namespace BraveRex.Reporting
{
  public partial class PersonalizationWindow
  {
    /// <summary>
    /// Logos wider than this are decoded down to this width.
    /// </summary>
    private const int MaxLogoWidth = 150;

    /// <summary>
    /// The last choice of the logo's file dialog, after the image types: all files.
    /// </summary>
    private static class Filter
    {
      /// <summary>
      /// The leading "|" joins this entry onto the image filter string in front of it.
      /// </summary>
      public static readonly string Value = "|" + Properties.Resources.AllFilesTypeName + "|*.*";
    }

    public PersonalizationWindow()
    {
      InitializeComponent();
    }

    private void PersonalizationWindowLoaded(object sender, RoutedEventArgs e)
    {
      Title = Environment.CurrentDirectory;
      ElementIDVisibility = Visibility.Collapsed;
    }

    private void ElementIDLostFocus(object sender, RoutedEventArgs e)
    {
      if (!string.IsNullOrEmpty(ElementID.Text))
      {
        return;
      }

      // An empty ID box falls back to automatic numbering.
      ElementIDAutomatic.IsChecked = true;
    }

    public Visibility ElementIDVisibility
    {
      get { return ElementID.Visibility; }

      set
      {
        // A collapsed row becomes Auto so it takes no space, while a visible one copies the
        // Company row's height.
        var rowDefinition = MainGrid.RowDefinitions[Grid.GetRow(ElementID)];
        rowDefinition.Height = value == Visibility.Collapsed ? 
          GridLength.Auto : MainGrid.RowDefinitions[Grid.GetRow(Company)].Height;

        ElementIDLabel.Visibility = value;
        ElementID.Visibility = value;
        ElementIDAutomatic.Visibility = value;
        ElementIDAlign.Visibility = value;
        ElementIDPosition.Visibility = value;
        ElementIDUp.Visibility = value;
      }
    }

    private void DataContextChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
    {
      var data = DataContext as CommonData;
      if (data == null)
      {
        return;
      }

      // Texts are refreshed each time a new CommonData is assigned.
      data.Personalization.RefreshTexts();
    }

    private void UpExecute(object sender, ExecutedRoutedEventArgs e)
    {
      var item = e.Parameter as PersonalizationItem;
      item.IncrementPosition();
    }
    
    private void AddLogoExecute(object sender, ExecutedRoutedEventArgs e)
    {
      var dialog = new OpenFileDialog
      {
        Filter = Properties.Resources.AllSupportedImages + Filter.Value,
      };

      if (dialog.ShowDialog() != true)
      {
        return;
      }

      // This first load reads the image at full size only to learn its width.
      var logo = new BitmapImage(new Uri(dialog.FileName));
      if (logo.Width > MaxLogoWidth)
      {
        var logoUri = logo.UriSource;
        // The image is reloaded from the same URI with DecodePixelWidth set between BeginInit and
        // EndInit, which keeps the aspect ratio, so a 600×300 image becomes 150×75.
        logo = new BitmapImage();
        logo.BeginInit();
        logo.UriSource = logoUri;
        logo.DecodePixelWidth = MaxLogoWidth;
        logo.EndInit();
      }

      Logo.Source = logo;
    }

    private void ClearLogoExecute(object sender, ExecutedRoutedEventArgs e)
    {
      Logo.Source = null;
    }

    private void LoadDefaultsExecute(object sender, ExecutedRoutedEventArgs e)
    {
      var data = DataContext as CommonData;
      if (data == null)
      {
        return;
      }

      data.LoadSettings();
    }

    private void SaveDefaultsExecute(object sender, ExecutedRoutedEventArgs e)
    {
      var data = DataContext as CommonData;
      if (data == null)
      {
        return;
      }

      data.SaveSettings();
    }
  }
}
