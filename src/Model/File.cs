/*
 * A list entry for the shredder: a path, whether it is a folder, and a status text from whether
 * the path exists. A lock check tries an exclusive open. Recycle-bin entries change only the type
 * text.
 */
using System;
using System.IO;

namespace FileWingShredder.Model
{
    /// <summary>
    /// A file or folder on the shredder's list.
    /// </summary>
    public class File
    {
        public string FileName { get; set; }

        public virtual string FileType
        {
            get { return IsFolder ? Language.Instance.FolderString : Language.Instance.DataString; }
        }

        public string Status { get; set; }

        public bool IsFolder { get; set; }

        public void SetStatus()
        {
            bool exists = IsFolder ? Directory.Exists(FileName) : System.IO.File.Exists(FileName);
            // A snapshot taken at call time: the text does not follow later changes to the path.
            Status = exists ? Language.Instance.Fileexist : Language.Instance.Fileremoved;
        }

        /// <summary>
        /// True when the file cannot be opened exclusively, which includes a path that is gone.
        /// </summary>
        public bool IsFileLocked()
        {
            // Folders are never opened; one counts as locked only when it no longer exists.
            if (IsFolder)
                return !Directory.Exists(FileName);
            try
            {
                // FileShare.None fails while any other handle is open on the file. The empty block
                // closes the stream at once.
                using (new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (Exception x) when (x is IOException || x is UnauthorizedAccessException)
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Only the type text differs, so each recycle-bin entry shows the bin's type whether it is a
    /// file or a folder.
    /// </summary>
    public class RecycleBinItem : File
    {
        public override string FileType
        {
            get { return Language.Instance.RecycleBinType; }
        }
    }
}
