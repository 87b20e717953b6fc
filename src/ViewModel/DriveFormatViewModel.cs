/*
 * Singleton state of the format wizard. It holds the shared volume state plus a long progress, a
 * fourth step flag and a new DriveFormater after each reset.
 */
using FileWingShredder.Model;

namespace FileWingShredder.ViewModel
{
    public class DriveFormatViewModel : VolumeViewModel
    {
        private long _progressTotal;
        private bool _subNaviStepFour;

        private DriveFormatViewModel()
        {
            // Built through the reset, so construction and reset leave the same state.
            ResetViewModel();
        }

        public static DriveFormatViewModel Instance { get; } = new DriveFormatViewModel();

        public long ProgressTotal
        {
            get { return _progressTotal; }
            set { Set(ref _progressTotal, value); }
        }

        public bool SubNaviStepFour
        {
            get { return _subNaviStepFour; }
            set { Set(ref _subNaviStepFour, value); }
        }

        public DriveFormater DriveFormater { get; private set; }

        public override void ResetViewModel()
        {
            base.ResetViewModel();
            ProgressTotal = 0;
            SubNaviStepFour = false;
            // A new job on each reset, so values set for an earlier format do not carry over.
            DriveFormater = new DriveFormater();
        }
    }
}
