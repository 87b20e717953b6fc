/*
 * Algorithm selection step for free-space shredding. Three radio buttons swap the shared view
 * model's SelectedAlgorithmList between the safe, very safe and absolute-safe lists, and the combo
 * box writes the chosen VolumeAlgorithm and its index back. The constructor restores an earlier
 * choice, first picking the radio button from the list's second entry and then reapplying the
 * saved combo index. Next is enabled only when the chosen algorithm's name differs from a language
 * string, and leads to the summary. Connector lines between the three step labels are sized from
 * their laid-out widths.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FileWingShredder.Model;
using FileWingShredder.ViewModel;
using AbGui.FormSwitcher;

namespace FileWingShredder.Controls.ShredderVolume
{
  public partial class VolumeAlgoSelection : UserControl
  {
    #region Private Data

    private double _firstConnectorPartOne;
    private double _secondConnectorPartOne;
    private double _thirdConnectorPartOne;
    private double _connectorWidth;
    private readonly ShredderVolumeViewModel _svViewModel;

    #endregion

    #region Constructor

    public VolumeAlgoSelection() 
    {
      InitializeComponent();

      _svViewModel = ShredderVolumeViewModel.Instance;
      DataContext = _svViewModel;

      // Order matters: CheckPredefinitions checks a radio button, which resets the combo, so
      // SetAlgoMethod must run afterwards to reselect the saved CurrentAlgoIndex.
      CheckPredefinitions();
      SetAlgoMethod();

      #region progress connector configuration
      firstText.AddHandler(Grid.LoadedEvent, new RoutedEventHandler(firstText_isLoaded));
      secondText.AddHandler(Grid.LoadedEvent, new RoutedEventHandler(secondText_isLoaded));
      thirdText.AddHandler(Grid.LoadedEvent, new RoutedEventHandler(thirdText_isLoaded));
      RefBorder.AddHandler(Grid.LoadedEvent, new RoutedEventHandler(connector_isLoaded));
      // Runs before layout, when the ActualWidth values are still zero; connector_isLoaded repeats
      // it once RefBorder has been laid out.
      SetConnectorWidth();
      #endregion
    }
    #endregion

    #region private helper methods

    private void SetAlgoMethod()
    {
      if (_svViewModel.SelectedAlgorithmList != null &&
          _svViewModel.SelectedAlgorithmList.Count > 0)
      {
        // Only applied when the current list has entries, so an empty or missing list leaves the
        // combo untouched.
        AlgoComboBox.SelectedIndex = _svViewModel.CurrentAlgoIndex;
      }
    }

    private void CheckPredefinitions()
    {
      if (_svViewModel.SelectedAlgorithmList != null)
      {
        // The radio button's Checked handler selects index 0, which overwrites the saved choice.
        int savedIndex = _svViewModel.CurrentAlgoIndex;
        // Checking which list should be shown.
        if (_svViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderVolumeAPI.ShredderAlgo.Fast) ||
            _svViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderVolumeAPI.ShredderAlgo.GOST))
        {
          SafeAlgoRadioButton.IsChecked = true;
        }
        if (_svViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderVolumeAPI.ShredderAlgo.DOD_E) ||
             _svViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderVolumeAPI.ShredderAlgo.DOD_ECE) ||
             _svViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderVolumeAPI.ShredderAlgo.Sneider))
        {
          VerySafeAlgoRadioButton.IsChecked = true;
        }
        if (_svViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderVolumeAPI.ShredderAlgo.Gutman) ||
            _svViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderVolumeAPI.ShredderAlgo.VSITR))
        {
          UltraSafeAlgoRadioButton.IsChecked = true;
        }
        _svViewModel.CurrentAlgoIndex = savedIndex;
      }
      else
      {
        // With no list yet, the very safe tier is the default; since IsChecked was just set, the
        // ternary yields 2, selecting the third algorithm of that list.
        VerySafeAlgoRadioButton.IsChecked = true;
        AlgoComboBox.SelectedIndex = (bool)VerySafeAlgoRadioButton.IsChecked ? 2 : 0;
      }
    }

    /// <summary>
    /// Get Loaded Size of the first textblock to find correct
    /// width to center the connector horizontal
    /// </summary>
    private void firstText_isLoaded(object sender, RoutedEventArgs e)
    {
      var textBlock = sender as TextBlock;
      if (textBlock != null) _firstConnectorPartOne = textBlock.ActualWidth / 2;
    }

    /// <summary>
    /// Get Loaded Size of the second textblock to find correct
    /// width to center the connector horizontal
    /// </summary>
    private void secondText_isLoaded(object sender, RoutedEventArgs e)
    {
      var textBlock = sender as TextBlock;
      if (textBlock != null) _secondConnectorPartOne = textBlock.ActualWidth / 2;
    }

    /// <summary>
    /// Get Loaded Size of the third textblock to find correct
    /// width to center the connector horizontal
    /// </summary>
    private void thirdText_isLoaded(object sender, RoutedEventArgs e)
    {
      var textBlock = sender as TextBlock;
      if (textBlock != null) _thirdConnectorPartOne = textBlock.ActualWidth / 2;
    }

    /// <summary>
    /// Get Loaded Size of the connector refborder to find correct
    /// width to center the connector vertical
    /// </summary>
    private void connector_isLoaded(object sender, RoutedEventArgs e)
    {
      var connector = sender as Border;
      if (connector != null) _connectorWidth = connector.ActualWidth;

      // Recomputed here because this is the first point at which RefBorder.ActualWidth is known.
      SetConnectorWidth();
    }

    /// <summary>
    /// RadioButton
    /// </summary>
    private void SetSafeAlgoList(object sender, RoutedEventArgs e)
    {
      // Each tier handler replaces the list, then resets the combo to its first entry and shows it
      // via SetDetailAlgoVisibility.
      ShredderVolumeViewModel.Instance.SelectedAlgorithmList = 
        _svViewModel.SafeVolumeAlgoList;

      SetDetailAlgoVisibility();
    }

    /// <summary>
    /// RadioButton
    /// </summary>
    private void SetVerySafeAlgoList(object sender, RoutedEventArgs e)
    {
      ShredderVolumeViewModel.Instance.SelectedAlgorithmList = 
        _svViewModel.VerySafeVolumeAlgoList;

      SetDetailAlgoVisibility();
    }

    /// <summary>
    /// RadioButton
    /// </summary>
    private void SetAbsoluteSafeAlgoList(object sender, RoutedEventArgs e)
    {
      ShredderVolumeViewModel.Instance.SelectedAlgorithmList = 
        _svViewModel.AbsoluteSafeVolumeAlgoList;

      SetDetailAlgoVisibility();
    }

    private void ClickToConfiguration(object sender, RoutedEventArgs e)
    {
      // Stepprogression
      ShredderVolumeViewModel.Instance.SubNaviStepThree = true;

      MainModel.Instance.FormSwitcher.ShowForm(new ShredderVolumeSummary(),
        MoveingTypes.MoveLeftToRight);
    }

    private void SetDetailAlgoVisibility()
    {
      AlgoComboBox.SelectedIndex = 0;
      DetailAlgoBox.Visibility = Visibility.Visible;
    }

    private void SetAlgorithm(object sender, SelectionChangedEventArgs e)
    {
      if (AlgoComboBox.SelectedItem != null)
      {
        // A negative index means no selection, so CurrentAlgoIndex keeps its last valid value.
        if (AlgoComboBox.SelectedIndex >= 0)
        {
          _svViewModel.CurrentAlgoIndex = AlgoComboBox.SelectedIndex;
        }

        var value = (VolumeAlgorithm)AlgoComboBox.SelectedItem;
        if (value != null) _svViewModel.VolumeAlgorithm = value;
      }

      if (AlgoComboBox.SelectedItem != null)
      {
        _svViewModel.VolumeAlgorithm = 
          (VolumeAlgorithm)AlgoComboBox.SelectedItem;

        // Next stays disabled while the selected algorithm's name equals the language's
        // FAAlgoNameInit text.
        NextButton.IsEnabled =
          !_svViewModel.VolumeAlgorithm.Name.Equals(FileWingShredder.Language.Instance.FAAlgoNameInit);
      }
    }

    private void SetConnectorWidth()
    {
      // Each connector spans RefBorder's width plus 27, less half of both neighbouring labels;
      // with RefBorder 200, firstText 60 and secondText 80 this gives 200 + 27 - 70 = 157.
      FirstConnector.Width = RefBorder.ActualWidth + 27 - ((firstText.ActualWidth + secondText.ActualWidth) / 2);
      SecondConnector.Width = RefBorder.ActualWidth + 27 - ((secondText.ActualWidth + thirdText.ActualWidth) / 2);
    }

    #endregion
  }
}
