using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AbSettings;
using FileWingShredder.ViewModel;

namespace FileWingShredder.Model
{
    /// <summary>
    /// Shreds the view model's list in the background: the files first, then the folders, the
    /// deepest first, each once nothing is left in it.
    /// </summary>
    public class FileShredder
    {
        private List<File> _files = new List<File>();
        private Task _run = Task.FromResult(0);
        private volatile bool _cancel;

        public ShredderUtil.ShredderAlgo Algo { get; set; }

        public void SetFilesToDelete()
        {
            var list = FileShredderViewModel.Instance.FileList;
            _files = list.Where(f => !f.IsFolder).Concat(list.Where(f => f.IsFolder).OrderByDescending(f => f.FileName.Length)).ToList();
        }

        public void Execute()
        {
            _cancel = false;
            List<File> files = _files;
            ShredderUtil.ShredderAlgo algo = Algo;
            _run = Task.Run(() => Shred(files, algo));
        }

        /// <summary>
        /// Stops before the next entry of the list; a cancelled run reports no more progress.
        /// </summary>
        public void Cancel()
        {
            _cancel = true;
        }

        /// <summary>
        /// Ends the run: waits until it is over.
        /// </summary>
        public void Finish()
        {
            _run.Wait();
        }

        private void Shred(List<File> files, ShredderUtil.ShredderAlgo algo)
        {
            for (int i = 0; i < files.Count && !_cancel; i++)
            {
                string name = files[i].FileName;
                try
                {
                    if (!files[i].IsFolder)
                        ShredderUtil.Shredder.ShredFile(name, algo);
                    else if (Directory.Exists(name) && Directory.GetFiles(name, "*", SearchOption.AllDirectories).Length == 0)
                        Directory.Delete(name, true);
                }
                catch (Exception x)
                {
                    G.log(name + ": " + x.Message);
                }
                if (!_cancel)
                    FileShredderViewModel.Instance.ProgressTotal = (i + 1) * 100 / files.Count;
            }
        }
    }
}
