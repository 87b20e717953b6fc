/*
 * Formats the first listed drive as FAT32 with 4K clusters and the label WIPED through the shared
 * DriveFormatViewModel, checking that progress reaches 100 or freezes below it after Stop.
 */
using System.Threading;
using FileWingShredder.Model;
using FileWingShredder.ViewModel;
using Xunit;
using static FileWingShredder.ShredderVolumeAPI;

namespace FileWingShredder.Tests
{
    public class FormatTests
    {
        private readonly DriveFormatViewModel _viewModel = DriveFormatViewModel.Instance;

        public FormatTests()
        {
            TestSetup.StartLikeApp();
            _viewModel.ResetViewModel();
            _viewModel.SetDriveList();
            // DriveList needs at least one entry here.
            _viewModel.SelectedVolume = _viewModel.DriveList[0];
            _viewModel.SelectedVolume.NewLabel = "WIPED";
            _viewModel.DriveFormater.ClusterSize = ClusterSize.Size_4K;
            _viewModel.DriveFormater.FormatType = FormatType.Fat32;
        }

        /// <summary>
        /// Hands the choice to the formater as FormatSummary.StartFormat does.
        /// </summary>
        private void StartFormat(VolumeAlgorithm algorithm)
        {
            _viewModel.VolumeAlgorithm = algorithm;
            _viewModel.DriveFormater.DriveLetter = _viewModel.SelectedVolume.DriveLetter;
            _viewModel.DriveFormater.DriveLabel = _viewModel.SelectedVolume.NewLabel;
            _viewModel.DriveFormater.ShredderAlgo = _viewModel.VolumeAlgorithm.ShredderAlgo;
            _viewModel.DriveFormater.Execute();
        }

        [Fact]
        public void AFormatEndsAt100()
        {
            // Index 2 is the level's second method when the list starts with the placeholder that
            // PopulatorTests checks.
            StartFormat(_viewModel.SafeVolumeAlgoList[2]);
            TestSetup.WaitUntil(() => _viewModel.ProgressTotal.Equals(100L));
        }

        [Fact]
        public void StopEndsARunningFormatBefore100()
        {
            StartFormat(_viewModel.AbsoluteSafeVolumeAlgoList[2]);
            TestSetup.WaitUntil(() => _viewModel.ProgressTotal > 0);
            _viewModel.DriveFormater.Stop();
            long stoppedAt = _viewModel.ProgressTotal;
            Thread.Sleep(100);

            // Between 1 and 99 means Stop came after the run started and before it ended; the same
            // value 100 ms later means no progress came after Stop.
            Assert.InRange(stoppedAt, 1L, 99L);
            Assert.Equal(stoppedAt, _viewModel.ProgressTotal);
        }
    }
}
