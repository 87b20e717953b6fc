/*
 * Checks the Populator's three file levels and three volume levels: each list opens with the
 * placeholder named FAAlgoNameInit, followed by its shredding methods in a fixed order.
 */
using System.Linq;
using Xunit;
using static FileWingShredder.ShredderVolumeAPI;

namespace FileWingShredder.Tests
{
    public class PopulatorTests
    {
        public PopulatorTests()
        {
            TestSetup.StartLikeApp();
        }

        [Fact]
        public void EachFileLevelStartsWithThePlaceholderThenItsMethods()
        {
            var levels = new Populator().PopulateFileAlgorithms();

            // Exactly three levels; Skip(1) below drops the placeholder so only the methods are
            // compared, in order.
            Assert.Equal(3, levels.Count);
            Assert.All(levels, level => Assert.Equal(Language.Instance.FAAlgoNameInit, level[0].Name));
            Assert.Equal(new[] { ShredderUtil.ShredderAlgo.Fast, ShredderUtil.ShredderAlgo.GOST }, levels[0].Skip(1).Select(a => a.ShredderAlgo).ToArray());
            Assert.Equal(new[] { ShredderUtil.ShredderAlgo.DOD_E, ShredderUtil.ShredderAlgo.DOD_ECE, ShredderUtil.ShredderAlgo.Sneider }, levels[1].Skip(1).Select(a => a.ShredderAlgo).ToArray());
            Assert.Equal(new[] { ShredderUtil.ShredderAlgo.VSITR, ShredderUtil.ShredderAlgo.Gutman }, levels[2].Skip(1).Select(a => a.ShredderAlgo).ToArray());
            // levels[1][1] is the first real method of the second level, DOD_E.
            Assert.Equal(Language.Instance.FAAlgoNameDODE, levels[1][1].Name);
        }

        [Fact]
        public void EachVolumeLevelStartsWithThePlaceholderThenItsMethods()
        {
            var populator = new Populator();
            var levels = new[] { populator.GetSafeListFromVolumeAlgo(), populator.GetVerySafeListFromVolumeAlgo(), populator.GetAbsoluteSafeListFromVolumeAlgo() };

            Assert.All(levels, level => Assert.Equal(Language.Instance.FAAlgoNameInit, level[0].Name));
            // The volume lists are compared with the unqualified ShredderAlgo, while the file
            // lists above name ShredderUtil.ShredderAlgo in full.
            Assert.Equal(new[] { ShredderAlgo.Fast, ShredderAlgo.GOST }, levels[0].Skip(1).Select(a => a.ShredderAlgo).ToArray());
            Assert.Equal(new[] { ShredderAlgo.DOD_E, ShredderAlgo.DOD_ECE, ShredderAlgo.Sneider }, levels[1].Skip(1).Select(a => a.ShredderAlgo).ToArray());
            Assert.Equal(new[] { ShredderAlgo.VSITR, ShredderAlgo.Gutman }, levels[2].Skip(1).Select(a => a.ShredderAlgo).ToArray());
            // levels[2][2] is the last method of the absolute-safe level, Gutman.
            Assert.Equal(Language.Instance.FAAlgoNameGutman, levels[2][2].Name);
        }
    }
}
