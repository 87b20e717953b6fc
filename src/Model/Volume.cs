/*
 * A drive entry: its letter, a description for the list, and the label to format with, read from
 * the drive when it is built.
 */
using System;
using System.IO;

namespace FileWingShredder.Model
{
    /// <summary>
    /// A drive that the free-space wipe or the format can work on.
    /// </summary>
    public class Volume
    {
        /// <summary>
        /// An empty volume with no letter; the view models use it to mean no drive chosen.
        /// </summary>
        public Volume()
        {
        }

        public Volume(string driveLetter)
        {
            DriveLetter = driveLetter;
            try
            {
                var drive = new DriveInfo(driveLetter);
                NewLabel = drive.VolumeLabel;
                // The system drive shows the fixed drive text instead of its label. For example,
                // with %SystemDrive% = "C:", the letter "C:\" matches.
                DriveDescription = driveLetter.StartsWith(Environment.ExpandEnvironmentVariables("%SystemDrive%"))
                    ? Language.Instance.DriveDescription
                    : drive.VolumeLabel;
            }
            catch (Exception x) when (x is IOException || x is UnauthorizedAccessException || x is ArgumentException)
            {
                // NewLabel stays null here, for example for a drive that is not ready or an
                // invalid letter.
                DriveDescription = Language.Instance.PartitionNotReachable;
            }
        }

        public string DriveLetter { get; set; }

        public string DriveDescription { get; set; }

        public string NewLabel { get; set; }
    }
}
