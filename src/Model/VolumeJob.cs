/*
 * Runs a native volume wipe or format on a pool task and passes its progress to the matching view
 * model. Execute builds the callback and asks the subclass for the native call, with its values
 * fixed at that moment. Then it starts the call. Stop sets the flag, asks the native side to stop
 * and waits. Each subclass supplies the start, the stop and where progress goes.
 */
using System;
using System.Threading.Tasks;
using AbSettings;
using FileWingShredder.ViewModel;
using static FileWingShredder.ShredderVolumeAPI;

namespace FileWingShredder.Model
{
    /// <summary>
    /// Runs a native wipe in the background and hands its progress on, 100 only when it is
    /// complete. The callback stays referenced while the native code may call it.
    /// </summary>
    public abstract class VolumeJob
    {
        private UpdateProgressCallback _callback;
        private Task _run = Task.FromResult(0);
        /// <summary>
        /// volatile because Stop sets it on the caller's thread while the callback reads it on
        /// whatever thread the native code uses.
        /// </summary>
        private volatile bool _stopped;

        public void Execute()
        {
            _stopped = false;
            _callback = (current, total, completed) =>
            {
                if (!_stopped)
                    ReportProgress(completed ? 100 : Math.Min(99, total > 0 ? current * 100 / total : 0));
                return !_stopped;
            };
            // Starter runs here on the calling thread, so it reads the view model before the task
            // starts.
            Func<bool> start = Starter(_callback);
            _run = Task.Run(() =>
            {
                // A false result is only logged; the progress shown stays at its last value.
                if (!start())
                    G.log(GetType().Name + " did not complete.");
            });
        }

        /// <summary>
        /// Stops a running wipe and waits until the native code has returned.
        /// </summary>
        public void Stop()
        {
            // With no run, or a finished one, there is nothing to stop, and _stopped is left as it
            // is.
            if (_run.IsCompleted)
                return;
            // Set before the native stop, so a late callback reports nothing more.
            _stopped = true;
            StopNative();
            // Blocks the caller until the native call has returned.
            _run.Wait();
        }

        /// <summary>
        /// Takes the job's values now and returns the native call that runs it.
        /// </summary>
        protected abstract Func<bool> Starter(UpdateProgressCallback callback);

        protected abstract void StopNative();

        protected abstract void ReportProgress(long progress);
    }

    public class VolumeShredder : VolumeJob
    {
        /// <summary>
        /// Kept from Starter, so StopNative targets the drive the run started on even if the
        /// selection changes.
        /// </summary>
        private string _volume;

        protected override Func<bool> Starter(UpdateProgressCallback callback)
        {
            ShredderVolumeViewModel viewModel = ShredderVolumeViewModel.Instance;
            string volume = _volume = viewModel.SelectedVolume.DriveLetter;
            // Only the algorithm goes into the method; the other three parts are 0.
            long method = MakeMethod(viewModel.VolumeAlgorithm.ShredderAlgo, 0, 0, 0);
            return () => StartShredder(volume, callback, method);
        }

        protected override void StopNative()
        {
            StopShredder(_volume);
        }

        protected override void ReportProgress(long progress)
        {
            // The value is at most 100, so the cast to int loses nothing.
            ShredderVolumeViewModel.Instance.ProgressTotal = (int)progress;
        }
    }

    public class DriveFormater : VolumeJob
    {
        public string DriveLetter { get; set; }

        public string DriveLabel { get; set; }

        public ShredderAlgo ShredderAlgo { get; set; }

        public ClusterSize ClusterSize { get; set; } = ClusterSize.Size_Default;

        public FormatType FormatType { get; set; } = FormatType.Ntfs;

        protected override Func<bool> Starter(UpdateProgressCallback callback)
        {
            // Copied into locals, so property changes after Execute do not reach the running
            // format.
            string volume = DriveLetter, label = DriveLabel;
            FormatType formatType = FormatType;
            ClusterSize clusterSize = ClusterSize;
            long method = MakeMethod(ShredderAlgo, 0, 0, 0);
            return () => StartShredderFormat(volume, formatType, label, clusterSize, callback, method);
        }

        protected override void StopNative()
        {
            // Uses the current DriveLetter, not a copy from the start of the run.
            StopShredderFormat(DriveLetter);
        }

        protected override void ReportProgress(long progress)
        {
            DriveFormatViewModel.Instance.ProgressTotal = progress;
        }
    }
}
