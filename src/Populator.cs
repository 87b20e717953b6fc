/*
 * Builds the shredding-algorithm choices in three security tiers: safe (Fast, GOST), very safe
 * (DOD_E, DOD_ECE, Sneider) and absolute safe (VSITR, Gutman). Volume algorithms come back one
 * tier per public getter. File algorithms come back as one list holding all three tiers in that
 * order. Every tier starts with an initial entry ahead of the real algorithms, and each call
 * builds new collections and entries.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using FileWingShredder.Model;
using static FileWingShredder.ShredderVolumeAPI;

namespace FileWingShredder {
    /// <summary>
    /// Holds no state and its constructor does nothing, so any instance gives the same results.
    /// </summary>
    class Populator {
        public Populator () { }
        public ObservableCollection<VolumeAlgorithm> GetSafeListFromVolumeAlgo () {
            return PopulateSafeVolumeAlgorithms ();
        }
        public ObservableCollection<VolumeAlgorithm> GetVerySafeListFromVolumeAlgo () {
            return PopulateVerySafeVolumeAlgorithms ();
        }
        public ObservableCollection<VolumeAlgorithm> GetAbsoluteSafeListFromVolumeAlgo () {
            return PopulateAbsoluteSafeVolumeAlgorithms ();
        }
        /// <summary>
        /// The resulting order is initial, Fast, GOST, so index 0 is the initial entry and real
        /// algorithms start at index 1.
        /// </summary>
        private ObservableCollection<VolumeAlgorithm> PopulateSafeVolumeAlgorithms () {
            ObservableCollection<VolumeAlgorithm> tmpSafeVolumeAlgoList = new ObservableCollection<VolumeAlgorithm> ();

            VolumeAlgorithm initialAlgo = new VolumeAlgorithm ();
            // The leading entry is set up by SetInitAlgorithmInformation, which takes no
            // ShredderAlgo value.
            initialAlgo.SetInitAlgorithmInformation ();
            VolumeAlgorithm fastVolumeAlgo = new VolumeAlgorithm ();
            // ShredderAlgo resolves through the static import of ShredderVolumeAPI. The file
            // builder below names ShredderUtil.ShredderAlgo explicitly instead.
            fastVolumeAlgo.SetAlgorithmInformation (ShredderAlgo.Fast);
            VolumeAlgorithm gostVolumeAlgo = new VolumeAlgorithm ();
            gostVolumeAlgo.SetAlgorithmInformation (ShredderAlgo.GOST);

            tmpSafeVolumeAlgoList.Add (initialAlgo);
            tmpSafeVolumeAlgoList.Add (fastVolumeAlgo);
            tmpSafeVolumeAlgoList.Add (gostVolumeAlgo);

            return tmpSafeVolumeAlgoList;

        }
        /// <summary>
        /// The very safe tier has four entries: initial, DOD_E, DOD_ECE, Sneider. The initial entry
        /// is created before the collection but still added first.
        /// </summary>
        private ObservableCollection<VolumeAlgorithm> PopulateVerySafeVolumeAlgorithms () {

            VolumeAlgorithm initialAlgo = new VolumeAlgorithm ();
            initialAlgo.SetInitAlgorithmInformation ();
            ObservableCollection<VolumeAlgorithm> tmpVerySafeVolumeAlgoList = new ObservableCollection<VolumeAlgorithm> ();
            VolumeAlgorithm dodEVolumeAlgo = new VolumeAlgorithm ();
            dodEVolumeAlgo.SetAlgorithmInformation (ShredderAlgo.DOD_E);
            VolumeAlgorithm dodEceVolumeAlgo = new VolumeAlgorithm ();
            dodEceVolumeAlgo.SetAlgorithmInformation (ShredderAlgo.DOD_ECE);
            VolumeAlgorithm sneiderVolumeAlgo = new VolumeAlgorithm ();
            sneiderVolumeAlgo.SetAlgorithmInformation (ShredderAlgo.Sneider);

            tmpVerySafeVolumeAlgoList.Add (initialAlgo);
            tmpVerySafeVolumeAlgoList.Add (dodEVolumeAlgo);
            tmpVerySafeVolumeAlgoList.Add (dodEceVolumeAlgo);
            tmpVerySafeVolumeAlgoList.Add (sneiderVolumeAlgo);

            return tmpVerySafeVolumeAlgoList;
        }
        /// <summary>
        /// The absolute safe tier holds three entries: initial, VSITR, Gutman.
        /// </summary>
        private ObservableCollection<VolumeAlgorithm> PopulateAbsoluteSafeVolumeAlgorithms () {
            ObservableCollection<VolumeAlgorithm> tmpAbsoluteSafeVolumeAlgoList = new ObservableCollection<VolumeAlgorithm> ();

            VolumeAlgorithm initialAlgo = new VolumeAlgorithm ();
            initialAlgo.SetInitAlgorithmInformation ();
            VolumeAlgorithm vsitrVolumeAlgo = new VolumeAlgorithm ();
            vsitrVolumeAlgo.SetAlgorithmInformation (ShredderAlgo.VSITR);
            VolumeAlgorithm gutmanVolumeAlgo = new VolumeAlgorithm ();
            gutmanVolumeAlgo.SetAlgorithmInformation (ShredderAlgo.Gutman);

            tmpAbsoluteSafeVolumeAlgoList.Add (initialAlgo);
            tmpAbsoluteSafeVolumeAlgoList.Add (vsitrVolumeAlgo);
            tmpAbsoluteSafeVolumeAlgoList.Add (gutmanVolumeAlgo);

            return tmpAbsoluteSafeVolumeAlgoList;
        }
        /// <summary>
        /// Builds all three file tiers in one call and returns them as a List indexed 0 safe, 1
        /// very safe, 2 absolute safe.
        /// </summary>
        public List<ObservableCollection<FileAlgorithm>> PopulateFileAlgorithms () {
            List<ObservableCollection<FileAlgorithm>> tmpFileAlgoLists = new List<ObservableCollection<FileAlgorithm>> ();
            ObservableCollection<FileAlgorithm> tmpSafeFileAlgoList = new ObservableCollection<FileAlgorithm> ();

            FileAlgorithm fastFileAlgo = new FileAlgorithm ();
            // File algorithms take their identifiers from ShredderUtil.ShredderAlgo rather than
            // the ShredderVolumeAPI one used by the volume builders.
            fastFileAlgo.SetAlgorithmInformation (ShredderUtil.ShredderAlgo.Fast);
            FileAlgorithm gostFileAlgo = new FileAlgorithm ();
            gostFileAlgo.SetAlgorithmInformation (ShredderUtil.ShredderAlgo.GOST);

            // Unlike the volume lists, the leading file entry gets no setup call and keeps
            // whatever a default-constructed FileAlgorithm holds. Each tier gets its own such
            // instance.
            FileAlgorithm initialAlgo = new FileAlgorithm ();
            tmpSafeFileAlgoList.Add (initialAlgo);
            tmpSafeFileAlgoList.Add (fastFileAlgo);
            tmpSafeFileAlgoList.Add (gostFileAlgo);

            ObservableCollection<FileAlgorithm> tmpVerySafeFileAlgoList = new ObservableCollection<FileAlgorithm> ();
            FileAlgorithm dodEFileAlgo = new FileAlgorithm ();
            dodEFileAlgo.SetAlgorithmInformation (ShredderUtil.ShredderAlgo.DOD_E);
            FileAlgorithm dodEceFileAlgo = new FileAlgorithm ();
            dodEceFileAlgo.SetAlgorithmInformation (ShredderUtil.ShredderAlgo.DOD_ECE);
            FileAlgorithm sneiderFileAlgo = new FileAlgorithm ();
            sneiderFileAlgo.SetAlgorithmInformation (ShredderUtil.ShredderAlgo.Sneider);

            FileAlgorithm initialVerySafeFileAlgo = new FileAlgorithm ();
            tmpVerySafeFileAlgoList.Add (initialVerySafeFileAlgo);
            tmpVerySafeFileAlgoList.Add (dodEFileAlgo);
            tmpVerySafeFileAlgoList.Add (dodEceFileAlgo);
            tmpVerySafeFileAlgoList.Add (sneiderFileAlgo);

            ObservableCollection<FileAlgorithm> tmpAbsoluteSafeFileAlgoList = new ObservableCollection<FileAlgorithm> ();
            FileAlgorithm vsitrFileAlgo = new FileAlgorithm ();
            vsitrFileAlgo.SetAlgorithmInformation (ShredderUtil.ShredderAlgo.VSITR);
            FileAlgorithm gutmanFileAlgo = new FileAlgorithm ();
            gutmanFileAlgo.SetAlgorithmInformation (ShredderUtil.ShredderAlgo.Gutman);

            FileAlgorithm initialAbsoluteSafeFileAlgo = new FileAlgorithm ();
            tmpAbsoluteSafeFileAlgoList.Add (initialAbsoluteSafeFileAlgo);
            tmpAbsoluteSafeFileAlgoList.Add (vsitrFileAlgo);
            tmpAbsoluteSafeFileAlgoList.Add (gutmanFileAlgo);

            // The order of these Adds fixes the tier positions; for example, result[1][3] is the
            // Sneider entry.
            tmpFileAlgoLists.Add (tmpSafeFileAlgoList);
            tmpFileAlgoLists.Add (tmpVerySafeFileAlgoList);
            tmpFileAlgoLists.Add (tmpAbsoluteSafeFileAlgoList);

            return tmpFileAlgoLists;
        }
    }
}
