/*
 * Gathers the recycle-bin contents of all drives as RecycleBinItem entries with their current
 * status. It skips desktop.ini and any user folder the process may not list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FileWingShredder.Model;
using File = FileWingShredder.Model.File;

namespace FileWingShredder.Services
{
    public static class RecyclebinService
    {
        /// <summary>
        /// The files in every drive's recycle bin that this user may read.
        /// </summary>
        public static List<File> GetFilesFromRecycleBin()
        {
            var files = new List<File>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // The recycle folder at each drive's root; for example, "D:\" gives
                // "D:\$Recycle.Bin".
                string recycleBin = Path.Combine(drive.Name, "$Recycle.Bin");
                // Drives without that folder, or not ready, are skipped.
                if (!Directory.Exists(recycleBin))
                    continue;
                foreach (string userBin in Directory.GetDirectories(recycleBin))
                {
                    // The try wraps each user folder, so one denied folder does not stop the
                    // others.
                    try
                    {
                        foreach (string path in Directory.GetFiles(userBin, "*", SearchOption.AllDirectories))
                        {
                            // desktop.ini in a bin holds folder settings, not a deleted file.
                            if (Path.GetFileName(path).Equals("desktop.ini", StringComparison.OrdinalIgnoreCase))
                                continue;
                            var item = new RecycleBinItem { FileName = path };
                            item.SetStatus();
                            files.Add(item);
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // Another user's recycle bin.
                    }
                }
            }
            // Empty when no bin could be read, never null.
            return files;
        }
    }
}
