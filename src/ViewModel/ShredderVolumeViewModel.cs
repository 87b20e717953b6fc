/*
 * Singleton state of the free-space wipe: the shared volume state plus an int progress and a new
 * VolumeShredder after each reset.
 */
using FileWingShredder.Model;

namespace FileWingShredder.ViewModel
{
    public class ShredderVolumeViewModel : VolumeViewModel
    {
        private int _progressTotal;

        private ShredderVolumeViewModel()
        {
            ResetViewModel();
        }

        public static ShredderVolumeViewModel Instance { get; } = new ShredderVolumeViewModel();

        public int ProgressTotal
        {
            get { return _progressTotal; }
            set { Set(ref _progressTotal, value); }
        }

        public VolumeShredder VolumeShredder { get; private set; }

        public override void ResetViewModel()
        {
            base.ResetViewModel();
            ProgressTotal = 0;
            // A new job on each reset, so Stop finds no running wipe until Execute is called.
            VolumeShredder = new VolumeShredder();
        }
    }
}
