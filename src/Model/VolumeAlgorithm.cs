using System;

namespace FileWingShredder.Model
{
    /// <summary>
    /// A free-space or format erase method; its name is the file method's of the same name.
    /// </summary>
    public class VolumeAlgorithm
    {
        public ShredderVolumeAPI.ShredderAlgo ShredderAlgo { get; set; }

        public string Name { get; private set; }

        public void SetAlgorithmInformation(ShredderVolumeAPI.ShredderAlgo algo)
        {
            ShredderAlgo = algo;
            var fileAlgorithm = new FileAlgorithm();
            fileAlgorithm.SetAlgorithmInformation((ShredderUtil.ShredderAlgo)Enum.Parse(typeof(ShredderUtil.ShredderAlgo), algo.ToString()));
            Name = fileAlgorithm.Name;
        }

        public void SetInitAlgorithmInformation()
        {
            Name = new FileAlgorithm().Name;
        }
    }
}
