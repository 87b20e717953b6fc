/*
 * Maps each ShredderAlgo value to its localized name, description, safety text and speed text, all
 * read from the Language singleton. The wizards can then show one object per method.
 */
using ShredderUtil;

namespace FileWingShredder.Model
{
    /// <summary>
    /// A file erase method with its texts; a new one is the placeholder "select an algorithm".
    /// </summary>
    public class FileAlgorithm
    {
        public FileAlgorithm()
        {
            Language l = Language.Instance;
            // The placeholder has an empty safety text, and ShredderAlgo keeps the enum's default
            // value.
            SetTexts(l.FAAlgoNameInit, l.FAAlgoDescriptionInit, string.Empty, l.FAAlgoSpeedDescriptionInit);
        }

        public ShredderAlgo ShredderAlgo { get; set; }

        public string Name { get; private set; }

        public string Description { get; private set; }

        public string SafetyDescription { get; private set; }

        public string SpeedDescription { get; private set; }

        public void SetAlgorithmInformation(ShredderAlgo algo)
        {
            Language l = Language.Instance;
            ShredderAlgo = algo;
            // A value not listed below leaves the earlier texts in place, while ShredderAlgo still
            // takes the new value.
            switch (algo)
            {
                // Safety and speed rise in steps. Fast and GOST are safe and fast. DOD_E, DOD_ECE
                // and Sneider are very safe and medium. VSITR and Gutman are absolutely safe and
                // slow.
                case ShredderAlgo.Fast:
                    SetTexts(l.FAAlgoNameFAST, l.FAAlgoDescriptionFAST, l.SafeString, l.FAConstFastString);
                    break;
                case ShredderAlgo.GOST:
                    SetTexts(l.FAAlgoNameGOST, l.FAAlgoDescriptionGOST, l.SafeString, l.FAConstFastString);
                    break;
                case ShredderAlgo.DOD_E:
                    SetTexts(l.FAAlgoNameDODE, l.FAAlgoDescriptionDODE, l.VerySafeString, l.FAConstMediumString);
                    break;
                case ShredderAlgo.DOD_ECE:
                    SetTexts(l.FAAlgoNameDODECE, l.FAAlgoDescriptionDODECE, l.VerySafeString, l.FAConstMediumString);
                    break;
                case ShredderAlgo.Sneider:
                    SetTexts(l.FAAlgoNameSneider, l.FAAlgoDescriptionSneider, l.VerySafeString, l.FAConstMediumString);
                    break;
                case ShredderAlgo.VSITR:
                    SetTexts(l.FAAlgoNameVISTR, l.FAAlgoDescriptionVISTR, l.AbsoluteSafeString, l.FAConstSlowString);
                    break;
                case ShredderAlgo.Gutman:
                    SetTexts(l.FAAlgoNameGutman, l.FAAlgoDescriptionGutman, l.AbsoluteSafeString, l.FAConstSlowString);
                    break;
            }
        }

        /// <summary>
        /// All four are set together, so no text from an earlier method is left behind.
        /// </summary>
        private void SetTexts(string name, string description, string safety, string speed)
        {
            Name = name;
            Description = description;
            SafetyDescription = safety;
            SpeedDescription = speed;
        }
    }
}
