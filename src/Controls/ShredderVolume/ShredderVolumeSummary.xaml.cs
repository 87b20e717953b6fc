/*
 * Summary step that starts and stops the free-space shredder held by the ShredderVolumeViewModel
 * singleton and watches its total progress. Reaching 100 moves to the ready view unless the user
 * stopped the run, in which case the cancel view is shown instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FileWingShredder.Model;
using FileWingShredder.ViewModel;
using AbGui.FormSwitcher;

namespace FileWingShredder.Controls.ShredderVolume
{
  public partial class ShredderVolumeSummary : UserControl
  {
    /// <summary>
    /// Set by the stop button so a later progress update reaching 100 does not navigate to the
    /// ready view.
    /// </summary>
    private bool _cancel = false;

    public ShredderVolumeSummary()
    {
      DataContext = ShredderVolumeViewModel.Instance;
      InitializeComponent();
      StopShredderButton.Visibility = Visibility.Hidden;
    }

    #region Button Events

    private void StartShreddering(object sender, RoutedEventArgs e)
    {
      TotalProgressBar.Visibility = Visibility.Visible;
      StopShredderButton.Visibility = Visibility.Visible;
      // Disabled so the run cannot be started twice from this view.
      StartShredderButton.IsEnabled = false;

      // Stepprogression
      ShredderVolumeViewModel.Instance.SubNaviStepOne = false;
      ShredderVolumeViewModel.Instance.SubNaviStepTwo = false;
      ShredderVolumeViewModel.Instance.SubNaviStepThree = false;

      SubNavigation.disableCancelButton();

      ShredderVolumeViewModel.Instance.VolumeShredder.Execute();

      FiledetailprogressContainerPanel.Visibility = Visibility.Visible;
    }

    private void ProgressChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
      if (ShredderVolumeViewModel.Instance.ProgressTotal.Equals(100))
      {
        TotalProgressBar.Value = 100;

        if (!_cancel)
        {
          MainModel.Instance.FormSwitcher.ShowForm(new ShredderVolumeReadyView(),
            MoveingTypes.MoveLeftToRight);
        }
      }
    }
    
    private void StopShreddering(object sender, RoutedEventArgs e)
    {
      // Set before Stop so any progress event raised while stopping already sees the cancellation.
      _cancel = true;

      SubNavigation.enableCancelButton();

      ShredderVolumeViewModel.Instance.VolumeShredder.Stop();
      FiledetailprogressContainerPanel.Visibility = Visibility.Hidden;

      MainModel.Instance.FormSwitcher.ShowForm(new ShredderVolumeCancelView(),
        MoveingTypes.MoveLeftToRight);
    }
    #endregion

  }
}
