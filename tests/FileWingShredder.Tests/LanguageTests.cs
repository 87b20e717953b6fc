/*
 * Checks that Language.Instance is filled from the lang files in English and German, that the
 * chosen language survives a restart, and that WriteLanguageFiles writes the attribute texts out.
 */
using System;
using System.IO;
using System.Linq;
using AbSettings;
using Xunit;

namespace FileWingShredder.Tests
{
    public class LanguageTests
    {
        public LanguageTests()
        {
            TestSetup.StartLikeApp();
        }

        private static void Choose(string cultureName)
        {
            // Single throws unless exactly one lang file carries that culture; setting
            // CurrentLanguage stores it in the SettingsKeeper and makes it current.
            LanguageManager.Instance.CurrentLanguage = LanguageManager.Instance.GetSupportedLanguages().Single(l => l.LanguageCultureName == cultureName);
        }

        private static void AssertEveryTextFilled(Language language)
        {
            // Same filter as LanguageFactory.FillInstance; a null text means its key was missing,
            // since GetEntry gives null for an absent key.
            foreach (var property in typeof(Language).GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite))
                Assert.True(property.GetValue(language, null) != null, property.Name);
        }

        [Fact]
        public void FilledInEnglishAndGermanAndRefilledOnAChangeThatIsKept()
        {
            Choose("en");
            Language language = Language.Instance;
            Assert.Equal("Welcome to FileWing", language.WelcomePart1);
            // The leading space survives because LoadFromFile keeps everything after the first '='
            // untrimmed.
            Assert.Equal(" Algorithm.", language.SummaryAlgoSentenceTwoString);
            AssertEveryTextFilled(language);

            Choose("de");
            // The same object now holds German, so the instance is refilled in place on a change.
            Assert.Equal("Herzlich Willkommen beim FileWing", language.WelcomePart1);
            AssertEveryTextFilled(language);

            // A second start must pick up the kept 'de'; the closing Choose puts English back for
            // the other tests, as the choice persists.
            TestSetup.StartLikeApp();
            Assert.Equal("de", G.Language.LanguageCultureName);
            Choose("en");
        }

        [Fact]
        public void WriteLanguageFilesWritesTheAttributeTextsTwoFoldersUp()
        {
            string top = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string workingDirectory = Path.Combine(top, "bin", "Debug");
            string previous = Directory.GetCurrentDirectory();
            Directory.CreateDirectory(Path.Combine(workingDirectory, "lang"));
            // The code builds these paths with backslashes; written the same way, they are found.
            File.WriteAllLines(workingDirectory + @"\lang\default.lang", new[] { "[en]", "WelcomePart1=old" });
            File.WriteAllLines(workingDirectory + @"\lang\de.lang", new[] { "[de]", "WelcomePart1=alt" });
            try
            {
                Directory.SetCurrentDirectory(workingDirectory);
                // The values 'old' and 'alt' must be replaced by the attribute texts in files
                // written two folders above the working directory.
                Language.Instance.WriteLanguageFiles(true);
            }
            finally
            {
                // The current directory is process-wide, so it is restored even if writing throws.
                Directory.SetCurrentDirectory(previous);
            }

            var english = AbFlexTrans.AbFlexTrans.LoadFromFile(Path.Combine(top, "default.lang"));
            var german = AbFlexTrans.AbFlexTrans.LoadFromFile(Path.Combine(top, "de.lang"));
            Assert.Equal("Welcome to FileWing", english.GetEntry("WelcomePart1"));
            Assert.Equal(" Algorithm.", english.GetEntry("SummaryAlgoSentenceTwoString"));
            Assert.Equal("Herzlich Willkommen beim FileWing", german.GetEntry("WelcomePart1"));
            Assert.Equal("Dateiname", german.GetEntry("GridHeaderFilename"));
            Directory.Delete(top, true);
        }
    }
}
