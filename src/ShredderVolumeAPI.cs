/*
 * Exposes a native library, ShredderVolume.dll, to managed code through P/Invoke declarations for
 * wiping volumes, wiping while formatting, and installing, removing or checking a driver, plus one
 * managed helper. MakeMethod turns an algorithm choice, two byte values and a pass count into an
 * Int64, the same type StartShredder and StartShredderFormat take as llMethod. Progress reaches
 * the caller through the UpdateProgressCallback delegate given to both start calls. The helper
 * GetDrivesList wraps the private native call of the same name in a size-then-fill sequence and
 * splits the result into drive names.
 */
using System;
using System.Runtime.InteropServices;

namespace FileWingShredder
{
    public static class ShredderVolumeAPI
    {
        /// <summary>
        /// Every DllImport below names this constant, so the library name is set in one place.
        /// </summary>
        public const String ShredderVolumeDllName = "ShredderVolume.dll";

        #region Shredder Volume API declaration

        /// <summary>
        /// Values are byte counts passed to native code as a 32-bit integer, and Size_Default is 0
        /// rather than a size.
        /// </summary>
        public enum ClusterSize : int 
        { 
            Size_Default = 0, 
            Size_512b    = 512, 
            Size_1K      = 1024, 
            Size_2K      = 2048, 
            Size_4K      = 4096, 
            Size_8K      = 8192, 
            Size_16K     = 16384, 
            Size_32K     = 32768, 
            Size_64K     = 65536, 
            Size_128K    = 131072, 
            Size_256K    = 262144, 
        }

        public enum FormatType : int 
        { 
            Ntfs  = 1, 
            Fat16 = 2, 
            Fat32 = 3, 
        }

        /// <summary>
        /// Passed to MakeMethod as a 32-bit integer, so these numeric values are what native code
        /// receives.
        /// </summary>
        public enum ShredderAlgo : int 
        { 
            Fast      = 1, 
            GOST      = 2, 
            DOD_E     = 3, 
            Sneider   = 4, 
            VSITR     = 5, 
            DOD_ECE   = 6, 
            Gutman    = 7, 
            User      = 8 
        }

        [DllImport(ShredderVolumeDllName, CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool GetDrivesList([MarshalAs(UnmanagedType.LPArray)] char[] pBuffer, int dwLength, out int dwReturn);

        [DllImport(ShredderVolumeDllName, SetLastError = true)]
        public static extern Int64 MakeMethod([MarshalAs(UnmanagedType.I4)]ShredderAlgo iAlgorithm, Byte Data, Byte FinalData, ushort Rewrite);

        /// <summary>
        /// The runtime keeps a marshaled delegate alive only for the duration of the call, so a
        /// caller must hold its own reference for as long as native code can still invoke it.
        /// </summary>
        public delegate Boolean UpdateProgressCallback(Int64 llCurrentItem, Int64 llTotalItems, Boolean bCompleted);

        /// <summary>
        /// EntryPoint binds the managed name StartShredder to the native export
        /// StartShredderVolume, and the Stop declaration below maps StopShredder to
        /// StopShredderVolume the same way.
        /// </summary>
        [DllImport(ShredderVolumeDllName, EntryPoint = "StartShredderVolume", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]       
        public static extern bool StartShredder([MarshalAs(UnmanagedType.LPWStr)] String lpszVolumeName, UpdateProgressCallback pProgressCallback, Int64 llMethod);

        [DllImport(ShredderVolumeDllName, EntryPoint = "StopShredderVolume", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]       
        public static extern bool StopShredder([MarshalAs(UnmanagedType.LPWStr)] String lpszVolumeName);

        [DllImport(ShredderVolumeDllName, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]       
        public static extern bool StartShredderFormat([MarshalAs(UnmanagedType.LPWStr)] String lpszVolumeName,
                                                      [MarshalAs(UnmanagedType.I4)]FormatType ulFormatType,
                                                      [MarshalAs(UnmanagedType.LPWStr)] String pszLabel, 
                                                      [MarshalAs(UnmanagedType.I4)]ClusterSize ulClusterSize, 
                                                      UpdateProgressCallback pProgressCallback, 
                                                      Int64 llMethod);

        [DllImport(ShredderVolumeDllName, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool StopShredderFormat([MarshalAs(UnmanagedType.LPWStr)] String lpszVolumeName);

        /// <summary>
        /// pNeedReboot is marshaled as a 4-byte Win32 BOOL and reports through the out parameter
        /// whether a restart is needed.
        /// </summary>
        [DllImport(ShredderVolumeDllName, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]       
        public static extern bool InstallShredderDriver([MarshalAs(UnmanagedType.LPWStr)] String lpszDriverPath, [MarshalAs(UnmanagedType.Bool)] out bool pNeedReboot);

        [DllImport(ShredderVolumeDllName, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]       
        public static extern bool RemoveShredderDriver([MarshalAs(UnmanagedType.LPWStr)] String lpszDriverPath, [MarshalAs(UnmanagedType.Bool)] out bool pNeedReboot);

        [DllImport(ShredderVolumeDllName, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]       
        public static extern bool IsShredderDriverInstalled();

        #endregion

        #region Shredder Volume API Helpers

        public static string[] GetDrivesList()
        {
            char[] DrivesNames = null;
            int returnVal = -1;
            // The first call passes no buffer and a length of 0 so that returnVal receives the
            // needed length in chars, and a false result here yields null rather than an empty
            // array.
            if (!GetDrivesList(DrivesNames, 0, out returnVal)) return null;
            DrivesNames = new char[returnVal];
            if (!GetDrivesList(DrivesNames, returnVal, out returnVal)) return null;
            // Names are split on NUL and empty pieces are dropped, so a buffer holding C:\, NUL,
            // D:\, NUL, NUL gives two entries.
            return (new string(DrivesNames).Split(new char[]{'\0'}, System.StringSplitOptions.RemoveEmptyEntries));
        }
        #endregion

    }
}
