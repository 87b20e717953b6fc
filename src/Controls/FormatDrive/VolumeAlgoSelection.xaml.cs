/*
 * Wizard step where the user picks a safety level with three radio buttons, each putting a
 * different algorithm list on the shared DriveFormatViewModel singleton, and then picks one
 * algorithm from a combo box showing that list. The constructor restores an earlier choice:
 * CheckPredefinitions infers the level from the list's second entry, and SetAlgoMethod reapplies
 * the saved combo index. SetAlgorithm writes each selection back to the view model, and Loaded
 * handlers feed the connector width calculation.
 */
namespace FileWingShredder.Controls.FormatDrive
{
    using System.Windows;
    using ViewModel;
    using System.Windows.Controls;
    using Model;
    using static FileWingShredder.ShredderVolumeAPI;

    /// <summary>
    /// Interaction logic for VolumeAlgoSelection.xaml
    /// </summary>
    public partial class VolumeAlgoSelection : UserControl
    {
        /// <summary>
        /// Half widths of the three step texts and the reference border width, captured by the
        /// Loaded handlers.
        /// </summary>
        double _firstConnectorPartOne;
        double _secondConnectorPartOne;        
        double _thirdConnectorPartOne;
        double _connectorWidth;
        private readonly DriveFormatViewModel _dfViewModel;

        public VolumeAlgoSelection()
        {            
            InitializeComponent();
            _dfViewModel = DriveFormatViewModel.Instance;
            DataContext = DriveFormatViewModel.Instance;
            CheckPredefinitions();
            SetAlgoMethod();
            FirstText.AddHandler(LoadedEvent, new RoutedEventHandler(firstText_isLoaded));
            SecondText.AddHandler(LoadedEvent, new RoutedEventHandler(secondText_isLoaded));
            SecondText.AddHandler(LoadedEvent, new RoutedEventHandler(thirdText_isLoaded));
            RefBorder.AddHandler(LoadedEvent, new RoutedEventHandler(connector_isLoaded));
            SetConnectorWidth();
        }

        private void SetAlgoMethod()
        {
            // Skips the restore when no list is set or the list is empty, since an index would
            // have nothing to select.
            if (_dfViewModel.SelectedAlgorithmList != null && _dfViewModel.SelectedAlgorithmList.Count > 0)
                AlgoComboBox.SelectedIndex = _dfViewModel.CurrentAlgoIndex;
        }

        //calculate width of the connectors
        private void SetConnectorWidth()
        {            
            // Each connector spans the border width plus 27, minus the mean of its two
            // neighbouring text widths; for example, a border of 200 with texts of 60 and 80 gives
            // 227 - 70 = 157.
            FirstConnector.Width = (RefBorder.ActualWidth + 27) - (FirstText.ActualWidth + SecondText.ActualWidth) / 2;
            SecondConnector.Width = (RefBorder.ActualWidth + 27) - (SecondText.ActualWidth + ThirdText.ActualWidth) / 2;            
        }

        // Check the most common pre-definitions
        private void CheckPredefinitions()
        {
            // A null list means no level has been chosen yet, so the very safe level becomes the
            // default.
            if (_dfViewModel.SelectedAlgorithmList == null)
            {                
                VerySafeAlgoRadioButton.IsChecked = true;
                // IsChecked was just set to true, so this always yields index 2.
                AlgoComboBox.SelectedIndex = VerySafeAlgoRadioButton.IsChecked ?? false ? 2 : 0; // defaultValue = VerysafeAlgoRadioButton
            }
            else
            {                
                // The radio button's Checked handler selects index 0, which overwrites the saved choice.
                int savedIndex = _dfViewModel.CurrentAlgoIndex;
                // The level is inferred from the algorithm at index 1 of the saved list, so that
                // list must hold at least two entries.
                if (_dfViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderAlgo.Fast) || _dfViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderAlgo.GOST))                
                    SafeAlgoRadioButton.IsChecked = true;

                if (_dfViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderAlgo.DOD_E) || _dfViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderAlgo.DOD_ECE)
                    || _dfViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderAlgo.Sneider))                
                    VerySafeAlgoRadioButton.IsChecked = true;

                if (_dfViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderAlgo.Gutman) || _dfViewModel.SelectedAlgorithmList[1].ShredderAlgo.Equals(ShredderAlgo.VSITR))                
                    UltraSafeAlgoRadioButton.IsChecked = true;                
                // SetAlgoMethod, which the constructor calls next, applies this restored index to
                // the combo box.
                _dfViewModel.CurrentAlgoIndex = savedIndex;
            }
        }

        private void firstText_isLoaded(object sender, RoutedEventArgs e)
        {
            // Stores half the text width once the element is loaded; the as-cast ignores senders
            // that are not TextBlocks.
            TextBlock textElement = sender as TextBlock;
            if (textElement != null)
                _firstConnectorPartOne = textElement.ActualWidth / 2;
        }

        private void secondText_isLoaded(object sender, RoutedEventArgs e)
        {
            TextBlock textElement = sender as TextBlock;
            if (textElement != null)
                _secondConnectorPartOne = textElement.ActualWidth / 2;
        }

        private void thirdText_isLoaded(object sender, RoutedEventArgs e)
        {
            TextBlock textElement = sender as TextBlock;
            if (textElement != null)
                _thirdConnectorPartOne = textElement.ActualWidth / 2;
        }

        private void connector_isLoaded(object sender, RoutedEventArgs e)
        {            
            Border connectorElement = sender as Border;
            if (connectorElement != null)
                _connectorWidth = connectorElement.ActualWidth;
            // The width is recomputed here because, when the constructor ran, layout had not
            // happened yet, so every ActualWidth was 0 and each connector got only 27.
            SetConnectorWidth();
        }

        private void SetSafeAlgoList(object sender, RoutedEventArgs e)
        {            
            // Each level handler swaps the shared list, then resets the selection and reveals the
            // detail box.
            DriveFormatViewModel.Instance.SelectedAlgorithmList = _dfViewModel.SafeVolumeAlgoList;
            SetDetailAlgoVisibility();
            
        }

        

        private void SetVerySafeAlgoList(object sender, RoutedEventArgs e)
        {            
            DriveFormatViewModel.Instance.SelectedAlgorithmList = _dfViewModel.VerySafeVolumeAlgoList;
            SetDetailAlgoVisibility();
            
        }

        private void SetAbsoluteSafeAlgoList(object sender, RoutedEventArgs e)
        {            
            DriveFormatViewModel.Instance.SelectedAlgorithmList = _dfViewModel.AbsoluteSafeVolumeAlgoList;            
            SetDetailAlgoVisibility();
            
        }

        private void ClickToConfiguration(object sender, RoutedEventArgs e)
        {            
            // Marks step three as reached on the shared view model before switching to the
            // configuration form.
            DriveFormatViewModel.Instance.SubNaviStepThree = true;
            MainModel.Instance.FormSwitcher.ShowForm(new FormatConfiguration());            
        }


        private void SetDetailAlgoVisibility()
        {
            //Set SelectedIndex back to 0, otherwise => Old SelectedIndex is still set, if new SelectedAlgorithmList is set
            AlgoComboBox.SelectedIndex = 0;
            DetailAlgoBox.Visibility = Visibility.Visible;
        }

        private void SetAlgorithm(object sender, SelectionChangedEventArgs e)
        {            
            // A null selection writes nothing and leaves the saved index and algorithm as they
            // were.
            if (AlgoComboBox.SelectedItem != null)
            {
                // The saved index lets CheckPredefinitions and SetAlgoMethod restore this choice
                // when the step is shown again.
                if (AlgoComboBox.SelectedIndex >= 0)
                    _dfViewModel.CurrentAlgoIndex = AlgoComboBox.SelectedIndex;

                VolumeAlgorithm volumeAlgo = (VolumeAlgorithm)AlgoComboBox.SelectedItem;

                if (volumeAlgo != null)
                    _dfViewModel.VolumeAlgorithm = volumeAlgo;
            }
            if (AlgoComboBox.SelectedItem != null)
            {                
                _dfViewModel.VolumeAlgorithm = (VolumeAlgorithm) AlgoComboBox.SelectedItem;
                // Next stays disabled while the selected algorithm's name equals the localized
                // FAAlgoNameInit text.
                NextButton.IsEnabled = !_dfViewModel.VolumeAlgorithm.Name.Equals(FileWingShredder.Language.Instance.FAAlgoNameInit);
            }
        }
    }
}
