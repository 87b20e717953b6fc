/*
 * Lets the user pick a shredding algorithm in two steps. A radio button chooses one of three
 * safety tiers, which replaces the view model's SelectedAlgorithmCollection with one of the lists
 * built by Populator. The combo box then picks an algorithm from that tier. The chosen tier and
 * index live in the shared FileShredderViewModel singleton, so they are restored when the control
 * is built again. Loaded handlers and SetConnectorWidth size the two connector lines between the
 * tier labels, and the Next button moves on to the DataCheck form.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using AbGui;
using FileWingShredder.Model;
using FileWingShredder.ViewModel;

namespace FileWingShredder.Controls.FileShredder
{

    public partial class AlgoSelection
    {
        FileShredderViewModel _fsViewModel;

        /// <summary>
        /// Filled in the constructor; the tier handlers index it as 0 for safe, 1 for very safe and
        /// 2 for ultra safe.
        /// </summary>
        List<ObservableCollection<FileWingShredder.Model.FileAlgorithm>> _algoList;

        private double _firstConnectorPartOne = 0.0;
        private double _secondConnectorPartOne = 0.0;
        private double _thirdConnectorPartOne = 0.0;

        private double _connectorWidth = 0.0;

        public AlgoSelection()
        {
            InitializeComponent();

            this._fsViewModel = FileShredderViewModel.Instance;
            this.DataContext = _fsViewModel;

            if (_algoList == null)
            {
                Populator pop = new Populator();
                _algoList = pop.PopulateFileAlgorithms();
            }

            // Order matters: checking a tier radio button selects index 0 (see
            // CheckPredefinitions), so SetAlgoMethod must run afterwards to put the saved
            // CurrentAlgoIndex back into the combo box.
            CheckPredefinitions();
            SetAlgoMethod();

            this.firstText.AddHandler(TextBlock.LoadedEvent, new RoutedEventHandler(firstText_isLoaded));
            this.secondText.AddHandler(TextBlock.LoadedEvent, new RoutedEventHandler(secondText_isLoaded));
            this.secondText.AddHandler(TextBlock.LoadedEvent, new RoutedEventHandler(thirdText_isLoaded));

            this.RefBorder.AddHandler(Border.LoadedEvent, new RoutedEventHandler(connector_isLoaded));

            // Runs before layout, when ActualWidth values are still 0; connector_isLoaded runs it
            // again once RefBorder has a measured width.
            SetConnectorWidth();
        }

        void firstText_isLoaded(object sender, RoutedEventArgs e)
        {
            TextBlock textBlock = sender as TextBlock;

            if (textBlock != null)
            {
                _firstConnectorPartOne = textBlock.ActualWidth / 2;
            }
        }

        void secondText_isLoaded(object sender, RoutedEventArgs e)
        {
            TextBlock textBlock = sender as TextBlock;

            if (textBlock != null)
            {
                _secondConnectorPartOne = textBlock.ActualWidth / 2;
            }
        }

        void thirdText_isLoaded(object sender, RoutedEventArgs e)
        {
            TextBlock textBlock = sender as TextBlock;

            if (textBlock != null)
            {
                _thirdConnectorPartOne = textBlock.ActualWidth / 2;
            }
        }

        void connector_isLoaded(object sender, RoutedEventArgs e)
        {
            Border refBorder = sender as Border;

            if(refBorder != null)
            {
                _connectorWidth = refBorder.ActualWidth;
            }

            SetConnectorWidth();
        }

        private void SetAlgoMethod()
        {
            // The index is restored only when the tier list has items; otherwise the combo box
            // keeps its current selection.
            if (_fsViewModel.SelectedAlgorithmCollection != null && _fsViewModel.SelectedAlgorithmCollection.Count > 0)
            {
                AlgoComboBox.SelectedIndex = _fsViewModel.CurrentAlgoIndex;
            }
        }

        private void CheckPredefinitions()
        {
            if (_fsViewModel.SelectedAlgorithmCollection != null)
            {
                // The radio button's Checked handler selects index 0, which overwrites the saved choice.
                int savedIndex = _fsViewModel.CurrentAlgoIndex;
                // Element [1] of the tier collection decides which radio button is checked, so the
                // collection needs at least two items. Fast or GOST checks the safe tier, DOD_ECE,
                // DOD_E or Sneider checks very safe, and Gutman or VSITR checks ultra safe. Any
                // other value checks none of them.
                if (_fsViewModel.SelectedAlgorithmCollection[1].ShredderAlgo.Equals(ShredderUtil.ShredderAlgo.Fast) ||
                    _fsViewModel.SelectedAlgorithmCollection[1].ShredderAlgo.Equals(ShredderUtil.ShredderAlgo.GOST))
                    this.SafeAlgoRadioButton.IsChecked = true;
                if (_fsViewModel.SelectedAlgorithmCollection[1].ShredderAlgo.Equals(ShredderUtil.ShredderAlgo.DOD_ECE) ||
                    _fsViewModel.SelectedAlgorithmCollection[1].ShredderAlgo.Equals(ShredderUtil.ShredderAlgo.DOD_E) ||
                    _fsViewModel.SelectedAlgorithmCollection[1].ShredderAlgo.Equals(ShredderUtil.ShredderAlgo.Sneider))
                    this.VerySafeAlgoRadioButton.IsChecked = true;
                if (_fsViewModel.SelectedAlgorithmCollection[1].ShredderAlgo.Equals(ShredderUtil.ShredderAlgo.Gutman) ||
                    _fsViewModel.SelectedAlgorithmCollection[1].ShredderAlgo.Equals(ShredderUtil.ShredderAlgo.VSITR))
                    this.UltraSafeAlgoRadioButton.IsChecked = true;
                _fsViewModel.CurrentAlgoIndex = savedIndex;
            }
            else
            {
                // With no tier chosen yet, the very safe tier is checked. Because IsChecked is
                // true at this point, index 2 is then selected, replacing the 0 that the tier's
                // Checked handler set.
                this.VerySafeAlgoRadioButton.IsChecked = true;
                this.AlgoComboBox.SelectedIndex = VerySafeAlgoRadioButton.IsChecked == true ? 2 : 0;
            }
        }

        private void SetSafeAlgos(object sender, RoutedEventArgs e)
        {
            _fsViewModel.SelectedAlgorithmCollection = _algoList[0];
            SetDetailAlgoVisibility();
        }

        private void SetVerySafeAlgos(object sender, RoutedEventArgs e)
        {
            _fsViewModel.SelectedAlgorithmCollection = _algoList[1];
            SetDetailAlgoVisibility();
        }

        private void SetUltraSafeAlgos(object sender, RoutedEventArgs e)
        {
            _fsViewModel.SelectedAlgorithmCollection = _algoList[2];
            SetDetailAlgoVisibility();
        }

        private void SelectAlgo(object sender, RoutedEventArgs e)
        {
            // A null SelectedItem is ignored, so nothing in the view model changes.
            if (AlgoComboBox.SelectedItem != null)
            {
                if (AlgoComboBox.SelectedIndex >= 0)
                {
                    _fsViewModel.CurrentAlgoIndex = AlgoComboBox.SelectedIndex;
                }

                FileAlgorithm fAlgo = (FileAlgorithm)AlgoComboBox.SelectedItem;
                if (fAlgo != null)
                {
                    _fsViewModel.FileAlgorithm = fAlgo;
                }

                if (fAlgo.Description != null)
                {
                    _fsViewModel.AlgoDescription = fAlgo.Description;
                }

                if(fAlgo.Name != null)
                {
                    _fsViewModel.AlgoDescTitle = fAlgo.Name;
                    // Next is enabled only when the chosen item's name differs from the
                    // FAAlgoNameInit text, so selecting that entry blocks moving on.
                    NextButton.IsEnabled = !fAlgo.Name.Equals(FileWingShredder.Language.Instance.FAAlgoNameInit);
                }

                if(fAlgo.SafetyDescription != null)
                {
                    _fsViewModel.AlgoSubTitle = fAlgo.SafetyDescription;
                }
            }
        }

        private void SetDetailAlgoVisibility()
        {
            // Each new tier starts at its first item, which triggers SelectAlgo and updates the
            // description fields.
            AlgoComboBox.SelectedIndex = 0;
            DetailAlgoBox.Visibility = Visibility.Visible;
        }

        private void NextToCheckDialog(object sender, RoutedEventArgs e)
        {
            _fsViewModel.SubNaviStepThree = true;
            MainModel.Instance.FormSwitcher.ShowForm(new DataCheck(), AbGui.FormSwitcher.MoveingTypes.MoveInAndOut);
        }

        private void SetConnectorWidth()
        {
            // Each connector spans the reference border width plus 27, minus half the combined
            // width of the two adjacent labels. For example, RefBorder 200 with labels of 60 and
            // 80 gives 200 + 27 - 70 = 157.
            FirstConnector.Width = RefBorder.ActualWidth + 27 - (this.firstText.ActualWidth + this.secondText.ActualWidth)/2  ;
            SecondConnector.Width = RefBorder.ActualWidth + 27 - (this.secondText.ActualWidth + this.thirdText.ActualWidth) /2;
        }
    }
}
