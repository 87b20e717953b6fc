/*
 * Drives the shared FileShredderViewModel through list, shred and finish on a temporary folder
 * tree, checking what is deleted or kept, the progress total, cancelling, and File's lock and
 * status.
 */
using System;
using System.IO;
using FileWingShredder.ViewModel;
using Xunit;
using File = FileWingShredder.Model.File;

namespace FileWingShredder.Tests
{
    public class FileShredderTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly FileShredderViewModel _viewModel = FileShredderViewModel.Instance;

        public FileShredderTests()
        {
            TestSetup.StartLikeApp();
            // The view model is a shared instance, so each test starts by resetting what earlier
            // tests left in it.
            _viewModel.ResetViewModel();
            Directory.CreateDirectory(Path.Combine(_folder, "sub", "deeper"));
        }

        public void Dispose()
        {
            _viewModel.FileShredder.Finish();
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        private string NewFile(string name, int size)
        {
            string path = Path.Combine(_folder, name);
            System.IO.File.WriteAllBytes(path, new byte[size]);
            return path;
        }

        /// <summary>
        /// Runs the list as DataCheck.DeleteData does.
        /// </summary>
        private void Shred(ShredderUtil.ShredderAlgo algo)
        {
            _viewModel.FileShredder.SetFilesToDelete();
            _viewModel.FileShredder.Algo = algo;
            _viewModel.FileShredder.Execute();
        }

        [Fact]
        public void ShredsFilesAndFoldersAndEndsAtExactly100()
        {
            // A folder as FileSelector.AddFolder lists it: its files, its direct subfolders, itself.
            _viewModel.FileList.Add(new File { FileName = NewFile(Path.Combine("sub", "deeper", "a.bin"), 70000) });
            _viewModel.FileList.Add(new File { FileName = NewFile("b.txt", 10) });
            // Only sub is listed, not sub/deeper, yet the whole tree is expected to be gone
            // afterwards.
            _viewModel.FileList.Add(new File { FileName = Path.Combine(_folder, "sub"), IsFolder = true });
            _viewModel.FileList.Add(new File { FileName = _folder, IsFolder = true });

            // DOD_E makes three passes in the stub; the 70000-byte file exceeds its 65536-byte
            // buffer, so each pass writes 65536 then 4464 bytes.
            Shred(ShredderUtil.ShredderAlgo.DOD_E);
            TestSetup.WaitUntil(() => _viewModel.ProgressTotal == 100);
            // The total is checked again after Finish: it must stay at 100, not pass it.
            _viewModel.FileShredder.Finish();

            Assert.False(Directory.Exists(_folder));
            Assert.Equal(100, _viewModel.ProgressTotal);
        }

        [Fact]
        public void AFolderThatStillHoldsAFileIsKept()
        {
            // kept.txt is not on the list, so the folder still holds a file and must survive while
            // gone.txt is shredded.
            NewFile("kept.txt", 10);
            _viewModel.FileList.Add(new File { FileName = NewFile("gone.txt", 10) });
            _viewModel.FileList.Add(new File { FileName = _folder, IsFolder = true });

            Shred(ShredderUtil.ShredderAlgo.Fast);
            TestSetup.WaitUntil(() => _viewModel.ProgressTotal == 100);

            Assert.False(System.IO.File.Exists(Path.Combine(_folder, "gone.txt")));
            Assert.True(System.IO.File.Exists(Path.Combine(_folder, "kept.txt")));
        }

        [Fact]
        public void CancelStopsBeforeTheRestAndReportsNoMoreProgress()
        {
            // 4 MiB under Gutman, 35 passes in the stub, keeps the shredder busy long enough to
            // cancel mid-file.
            var large = new File { FileName = NewFile("large.bin", 4 * 1024 * 1024) };
            _viewModel.FileList.Add(large);
            string rest = NewFile("rest.txt", 10);
            _viewModel.FileList.Add(new File { FileName = rest });

            Shred(ShredderUtil.ShredderAlgo.Gutman);
            // The stub opens the file with FileShare.None, so IsFileLocked turns true once
            // shredding has begun.
            TestSetup.WaitUntil(large.IsFileLocked);
            // As DataCheck.CancelProgress, then Finish on FileShredderCancel, do it.
            Model.FileShredder cancelled = _viewModel.FileShredder;
            // The shredder is held in a local before ResetViewModel so that Finish reaches the
            // cancelled one.
            cancelled.Cancel();
            _viewModel.ResetViewModel();
            cancelled.Finish();

            // ReadAllBytes throws if the file is gone, so ten zero bytes show rest.txt was neither
            // overwritten nor deleted.
            Assert.Equal(new byte[10], System.IO.File.ReadAllBytes(rest));
            // After the reset, the cancelled run must report no further progress, so the total
            // reads 0.
            Assert.Equal(0, _viewModel.ProgressTotal);
        }

        [Fact]
        public void LockAndStatusOfExistingRemovedAndOpenedFiles()
        {
            var existing = new File { FileName = NewFile("existing.txt", 1) };
            var removed = new File { FileName = Path.Combine(_folder, "removed.txt") };
            var opened = new File { FileName = NewFile("opened.txt", 1) };
            var folder = new File { FileName = _folder, IsFolder = true };

            using (new FileStream(opened.FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.False(existing.IsFileLocked());
                // A path that does not exist counts as locked; a folder does not.
                Assert.True(removed.IsFileLocked());
                Assert.True(opened.IsFileLocked());
                Assert.False(folder.IsFileLocked());

                // Statuses are set while opened.txt is still held, yet it reads as existing:
                // status follows existence, not the lock.
                existing.SetStatus();
                removed.SetStatus();
                opened.SetStatus();
            }

            Assert.Equal(Language.Instance.Fileexist, existing.Status);
            Assert.Equal(Language.Instance.Fileremoved, removed.Status);
            Assert.Equal(Language.Instance.Fileexist, opened.Status);
        }
    }
}
