/*
 * Tests run the shared ShredderVolumeViewModel instance after starting settings and language as
 * the app does. ChooseDriveAndMethod resets that instance, then picks a drive, level and method,
 * and the wipe tests run VolumeShredder and poll ProgressTotal through TestSetup.WaitUntil.
 */
using System.Linq;
using System.Threading;
using FileWingShredder.ViewModel;
using Xunit;

namespace FileWingShredder.Tests
{
    public class VolumeTests
    {
        public VolumeTests()
        {
            TestSetup.StartLikeApp();
        }

        [Fact]
        public void SetDriveListFillsTheDrivesOfTheNativeList()
        {
            var viewModel = ShredderVolumeViewModel.Instance;

            viewModel.SetDriveList();

            Assert.Contains("/", viewModel.DriveList.Select(v => v.DriveLetter));
            // Assert.Equal on the two sequences checks both the same drives and the same order.
            Assert.Equal(ShredderVolumeAPI.GetDrivesList(), viewModel.DriveList.Select(v => v.DriveLetter).ToArray());
            Assert.All(viewModel.DriveList, v => Assert.NotNull(v.DriveDescription));
        }

        /// <summary>
        /// Chooses the first drive and a method as ShredderVolumeOverview and VolumeAlgoSelection do.
        /// </summary>
        private static ShredderVolumeViewModel ChooseDriveAndMethod(int level, int method)
        {
            var viewModel = ShredderVolumeViewModel.Instance;
            viewModel.ResetViewModel();
            viewModel.SetDriveList();
            viewModel.SelectedVolume = viewModel.DriveList[0];
            // level picks one of the three lists (0 safe, 1 very safe, 2 absolute safe), so
            // ChooseDriveAndMethod(1, 1) takes the second method of VerySafeVolumeAlgoList.
            viewModel.SelectedAlgorithmList = new[] { viewModel.SafeVolumeAlgoList, viewModel.VerySafeVolumeAlgoList, viewModel.AbsoluteSafeVolumeAlgoList }[level];
            viewModel.VolumeAlgorithm = viewModel.SelectedAlgorithmList[method];
            return viewModel;
        }

        [Fact]
        public void AWipeEndsAtExactly100()
        {
            var viewModel = ChooseDriveAndMethod(1, 1);
            int highestBeforeEnd = 0;
            viewModel.PropertyChanged += (sender, e) =>
            {
                // Only values below 100 are kept, so highestBeforeEnd ends as the last progress
                // seen before completion, proving the wipe passed through a value between 1 and
                // 99.
                if (viewModel.ProgressTotal < 100)
                    highestBeforeEnd = viewModel.ProgressTotal;
            };

            viewModel.VolumeShredder.Execute();
            TestSetup.WaitUntil(() => viewModel.ProgressTotal == 100);

            Assert.InRange(highestBeforeEnd, 1, 99);
        }

        [Fact]
        public void StopEndsARunningWipeBefore100()
        {
            var viewModel = ChooseDriveAndMethod(2, 2);

            viewModel.VolumeShredder.Execute();
            // Waiting for progress above zero ensures the wipe has started before Stop is called.
            TestSetup.WaitUntil(() => viewModel.ProgressTotal > 0);
            viewModel.VolumeShredder.Stop();
            int stoppedAt = viewModel.ProgressTotal;
            // The pause lets a wipe that kept running change ProgressTotal, which the equality
            // check would then catch.
            Thread.Sleep(100);

            Assert.InRange(stoppedAt, 1, 99);
            Assert.Equal(stoppedAt, viewModel.ProgressTotal);
        }
    }
}
