/*
 * Holds the program's user-interface texts as string properties, one per entry, and raises
 * PropertyChanged for all of its public properties whenever they are refilled. Refilling happens
 * at construction and again each time G raises CurrentLanguageChanged. Each text property carries
 * an English DefaultValue and a German attribute. WriteLanguageFiles reads each writable string
 * property's entry from G.Language, falls back to the English default when that entry is empty,
 * and merges both attribute sets into the default.lang and de.lang files. A static Instance is
 * created lazily and is replaced by any newly constructed object. Helper methods turn the current
 * culture name into a lowercase suffix that selects per-language link and manual settings by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using AbFlexTrans;
using AbSettings;

namespace FileWingShredder
{
    /// <summary>
    /// Implements INotifyPropertyChanged so bindings to the text properties can re-read them. The
    /// auto-property setters never raise the event themselves; only allPropertyChanged does, after
    /// a whole refill.
    /// </summary>
    public class Language : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Backing field of Instance. Both the public constructor and the lazy getter write it, so
        /// Instance returns the object constructed most recently.
        /// </summary>
        private static Language _instance;

        #endregion //Fields

        #region Constructors

        /// <summary>
        /// Runs once, before the first instance or static member of Language is used. It registers
        /// this class as the converter's DefaultLanguageTypeToApplyToConversions before any text
        /// lookup through Language can take place.
        /// </summary>
        static Language()
        {
            AbGui.Converters.StringToLocalizedStringFormatConverter.DefaultLanguageTypeToApplyToConversions = typeof(Language);
        }

        /// <summary>
        /// Fills the text properties for the current language, notifies listeners, and then becomes
        /// the shared instance. The subscribed handler repeats the fill and notification on every
        /// later language change, acting on this object as captured by the lambda.
        /// </summary>
        public Language()
        {
            AbSettings.LanguageFactory.FillInstance(typeof(Language), this, "");
            allPropertyChanged();

            // Assigned after filling, so Instance never hands out this object before its texts are
            // set. Any earlier instance is replaced here.
            _instance = this;
            G.CurrentLanguageChanged += (param0, param1) =>
                {
                    AbSettings.LanguageFactory.FillInstance(typeof(Language), this, "");
                    allPropertyChanged();
                };
        }

        #endregion //Constructors

        #region Events

        /// <summary>
        /// Null until a listener subscribes; NotifyPropertyChanged checks for that before raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion //Events

        #region Properties

        /// <summary>
        /// Read-only pass-through. WriteLanguageFiles skips it because it cannot be written, but
        /// allPropertyChanged still announces it because it is a public instance property.
        /// </summary>
        public string VersionInfo
        {
            get { return C.VersionInfo; }
        }

        /// <summary>
        /// Lazily creates the shared object on first read. Later reads return whatever _instance
        /// holds, including an object built elsewhere through the public constructor.
        /// </summary>
        public static Language Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Language();
                    // This handler works on the object _instance refers to when the event fires.
                    // That can differ from the object created just above if another Language has
                    // been constructed since then.
                    G.CurrentLanguageChanged += (param0, param1) =>
                        {
                            LanguageFactory.FillInstance(typeof(Language), _instance, "");
                            _instance.allPropertyChanged();
                        };
                }

                return _instance;
            }
            private set { _instance = value; }
        }

        /// <summary>
        /// Returns G.Language directly, so every read gives the live value. Its name is among those
        /// allPropertyChanged announces, so bindings to it refresh after a language change.
        /// </summary>
        public LanguageInfo LanguageInfo
        {
            get { return G.Language; }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// True only when the whole lowercase culture name equals "en". For example, "EN" becomes
        /// "en" and gives true, while "en-US" becomes "en-us" and gives false. A null name fails
        /// the first check and gives false.
        /// </summary>
        public bool IsEnglish()
        {
            return !String.IsNullOrEmpty(GetLanguageShortLettersLowercase()) && GetLanguageShortLettersLowercase() == "en";
        }

        /// <summary>
        /// Same rule with "de": "DE" gives true, while "de-DE" gives "de-de" and so false.
        /// </summary>
        public bool IsGerman()
        {
            return !String.IsNullOrEmpty(GetLanguageShortLettersLowercase()) && GetLanguageShortLettersLowercase() == "de";
        }

        /// <summary>
        /// Static form for callers without a reference. It reads through Instance, so the first
        /// call creates the shared object when none exists yet.
        /// </summary>
        public static bool IsGermanStatic()
        {
            return !String.IsNullOrEmpty(Instance.GetLanguageShortLettersLowercase()) && Instance.GetLanguageShortLettersLowercase() == "de";
        }

        /// <summary>
        /// Returns null when there is no current language or it has no culture name. Otherwise it
        /// returns the name lowered with the current culture's casing rules, because ToLower is
        /// called without arguments. The result is compared by IsEnglish and IsGerman and is
        /// appended as a suffix in the settings lookups below.
        /// </summary>
        public string GetLanguageShortLettersLowercase()
        {
            if (G.Language == null || G.Language.LanguageCultureName == null)
                return null;

            return G.Language.LanguageCultureName.ToLower();
        }

        /// <summary>
        /// Set by a field initializer, which runs before the constructor body, so
        /// allPropertyChanged can already use it inside the constructor. It lists every public
        /// instance property: the texts plus VersionInfo, LanguageInfo and HasManual. The static
        /// Instance is left out by BindingFlags.Instance.
        /// </summary>
        private string[] m_properties = typeof(Language).GetProperties(BindingFlags.Public | BindingFlags.Instance )
                                                        .Select(item => item.Name)
                                                        .ToArray();

        /// <summary>
        /// Raises PropertyChanged for a single property name, and only when at least one handler is
        /// attached.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Announces every name in m_properties one after another, so a bound view re-reads all
        /// texts after a refill. The order is whatever reflection returned when the array was
        /// built.
        /// </summary>
        private void allPropertyChanged()
        {
            foreach (string s in m_properties)
            {
                NotifyPropertyChanged(s);
            }
        }

        /// <summary>
        /// Speichert alle Properties aus Language.cs welche das DefaultValueAttribut beinhalten als .lang 
        /// </summary>
        public void WriteLanguageFiles(bool fromApplication = false)
        {
            // Any exception is logged by its message and rethrown. The allPropertyChanged call at
            // the end therefore runs only when processing and writing finished without error.
            try
            {
                // Both dictionaries are keyed by property name. The English one collects
                // DefaultValue texts and the German one collects German attribute texts. Property
                // names are unique, so no key is added twice within one run.
                Dictionary<string, string> EnglishAttributeEntries = new Dictionary<string, string>();
                Dictionary<string, string> GermanAttributeEntries = new Dictionary<string, string>();

                foreach (string s in m_properties)
                {
                    // Only writable string properties go on. VersionInfo is skipped as read-only,
                    // and LanguageInfo and HasManual are skipped because they are not strings.
                    if (typeof(Language).GetProperty(s).PropertyType != typeof(string)) continue;
                    if (typeof(Language).GetProperty(s).CanWrite == false) continue;
                    // Overwrites the property with the current language's entry of the same name,
                    // so each property name doubles as its entry key. Renaming a property changes
                    // the key it is read from and written under.
                    typeof(Language).GetProperty(s).SetValue(this, G.Language.GetEntry(s), null);
                    // Unless called with fromApplication set, the language manager is initialized
                    // with a binary settings keeper for the application name and asked for the
                    // supported languages. This happens inside the loop, on each processed
                    // property, before its value is read back.
                    if (fromApplication == false)
                    {
                        LanguageManager.InitializeLanguageManager(new AbSettingsKeeper.SettingsKeeper(AbSettingsKeeper.Managers.ManagerType.Binary, G.S.AppName, true));
                        LanguageManager.Instance.GetSupportedLanguages();
                    }
                    // Read back after the set, so value is exactly what GetEntry produced for this
                    // name.
                    var value = (string)typeof(Language).GetProperty(s).GetValue(this, null);

                    // The German lookup is independent of DefaultValue, so a property can be
                    // collected for one file and not the other.
                    object[] attributes = typeof(Language).GetProperty(s).GetCustomAttributes(typeof(System.ComponentModel.DefaultValueAttribute), false);
                    object[] germanAttributes = typeof(Language).GetProperty(s).GetCustomAttributes(typeof(GermanAttribute), false);
                    string defaultValueAttribute = null;

                    // Exactly one DefaultValue attribute is required. A property without one keeps
                    // its entry value and is left out of default.lang.
                    if (attributes.Length == 1)
                    {
                        System.ComponentModel.DefaultValueAttribute defaultValue = (System.ComponentModel.DefaultValueAttribute)attributes[0];
                        // The attribute's value is cast to string. A non-string default throws
                        // here, and the outer catch logs and rethrows it.
                        defaultValueAttribute = (string)defaultValue.Value;

                        // A null or empty entry is replaced by the English default. For example,
                        // if the current language has no entry named "Next", the Next property
                        // becomes "Next".
                        if (String.IsNullOrEmpty(value))
                        {
                            G.log(String.Format("PROPERTY {0} NOT SET! Replacing with DefaultValue ", defaultValueAttribute));
                            typeof(Language).GetProperty(s).SetValue(this, defaultValueAttribute, null);
                        }

                        // The English dictionary gets the attribute text, not the current
                        // language's value. default.lang is therefore rebuilt from the code's
                        // defaults whichever language is active.
                        EnglishAttributeEntries.Add(s, defaultValueAttribute);
                    }

                    // Same one-attribute rule for the German text, checked even when DefaultValue
                    // is missing.
                    if (germanAttributes.Length == 1)
                    {
                        GermanAttributeEntries.Add(s, ((GermanAttribute)germanAttributes[0]).Value);
                    }
                }

                // Files are touched only after every property has been processed. An exception
                // during the loop leaves both files as they were.
                writeAttributeValuesToLangFiles(EnglishAttributeEntries, GermanAttributeEntries);
            }
            catch (Exception x)
            {
                G.log(x.Message);
                throw;
            }
            allPropertyChanged();
        }

        /// <summary>
        /// Merges each dictionary into its .lang file: it loads the file from the lang folder under
        /// the current directory, updates the entries, and writes the result. Each file is handled
        /// only when its dictionary has entries and the source file exists; otherwise that step is
        /// skipped without notice.
        /// </summary>
        private void writeAttributeValuesToLangFiles(Dictionary<string, string> EnglishAttributeEntries, Dictionary<string, string> GermanAttributeEntries)
        {
            // The path is built by concatenation with a backslash and resolves to
            // lang\default.lang under the process's current directory.
            string defaultLanguageFile = System.IO.Path.Combine(Directory.GetCurrentDirectory() + @"\lang\default.lang");

            if (EnglishAttributeEntries.Count > 0 && File.Exists(defaultLanguageFile))
            {
                LanguageInfo languageInfo = AbFlexTrans.AbFlexTrans.LoadFromFile(defaultLanguageFile);

                foreach (var item in EnglishAttributeEntries)
                {
                    // Keys whose lowercase form ends in "immutable" or "nochange" keep any text
                    // already in the file. For example, "TitleNoChange" lowers to "titlenochange"
                    // and matches, so its text is only inserted when the file has none. All other
                    // keys are overwritten.
                    if (item.Key.ToLower().EndsWith("immutable") || item.Key.ToLower().EndsWith("nochange"))
                    {
                        //nur wenn es in der Sprachdatei nicht vorhanden ist dann hinzufügen
                        var v = languageInfo.GetEntry(item.Key);
                        if (string.IsNullOrEmpty(v))
                        {
                            languageInfo.Entries.Add(item.Key, item.Value);
                        }
                    }
                    else
                    {
                        // Indexer assignment adds the key when it is missing and replaces the text
                        // when it is present.
                        languageInfo.Entries[item.Key] = item.Value;
                    }
                }
                // The result goes to a path two levels above the current directory, not back to
                // the lang\default.lang file that was read. That source file stays as it was.
                var path = "../../default.lang";
                AbFlexTrans.AbFlexTrans.WriteToFile(languageInfo, path);
            }

            // write german attributes if present
            string germanLanguageFile = System.IO.Path.Combine(Directory.GetCurrentDirectory() + @"\lang\de.lang");

            // German entries follow the same rules, reading lang\de.lang and writing to a de.lang
            // two levels above the current directory.
            if (GermanAttributeEntries.Count > 0 && File.Exists(germanLanguageFile))
            {
                LanguageInfo languageInfo = AbFlexTrans.AbFlexTrans.LoadFromFile(germanLanguageFile);

                foreach (var item in GermanAttributeEntries)
                {
                    // The same suffix check as the English side, so protected keys keep their
                    // existing German text.
                    if (item.Key.ToLower().EndsWith("immutable") || item.Key.ToLower().EndsWith("nochange"))
                    {
                        //nur wenn es in der Sprachdatei nicht vorhanden ist dann hinzufügen
                        var v = languageInfo.GetEntry(item.Key);
                        if (string.IsNullOrEmpty(v))
                        {
                            languageInfo.Entries.Add(item.Key, item.Value);
                        }
                    }
                    else
                    {
                        languageInfo.Entries[item.Key] = item.Value;
                    }
                }

                // Like the English output, this relative path is resolved against the process's
                // current directory at the time of the call.
                var path = "../../de.lang";
                AbFlexTrans.AbFlexTrans.WriteToFile(languageInfo, path);
            }

        }

        #endregion //Methods

        #region All Resourcen

        #region "Language Pro overlay"

        /// <summary>
        /// Every text property below follows one pattern. Its name is the entry key, DefaultValue
        /// holds the English text written to default.lang and used when the entry is empty, and
        /// German holds the text merged into de.lang. The two attributes may appear in either order
        /// because they are looked up by type.
        /// </summary>
        [German(@"Ich nutze CCFinder, um kostenlose und frei nutzbare Bilder herunterladen - und es funktioniert super :-)")]
        [DefaultValue(@"I use CCFinder to download pictures that are free to use - and it works great :-)")]
        public string SocialMessageFreePictures { get; set; }

        [DefaultValue(@"Free-to-use pictures")]
        [German(@"Frei nutzbare Bilder")]
        public string SocialTitle { get; set; }

        [German(@"FileWing")]
        [DefaultValue(@"FileWing")]
        public string FileWingTopic { get; set; }

        /// <summary>
        /// Both texts end with a space, and the verbatim and regular literals keep it. Any text
        /// placed right after this one stays separated without added spacing.
        /// </summary>
        [German("Das ist ein ")]
        [DefaultValue(@"This is a ")]
        public string ThisIsA { get; set; }

        [German(@"Pro Feature")]
        [DefaultValue(@"Pro Feature")]
        public string Feature { get; set; }

        [German("Herzlich Willkommen beim FileWing")]
        [DefaultValue(@"Welcome to FileWing")]
        public string WelcomePart1 { get; set; }

        [German(@"Die Verwendung dieses Features ist nur in der FileWing Shredder Pro Version verfügbar.")]
        [DefaultValue(@"The use of this feature is only available in the FileWing Shredder Pro version.")]
        public string OnlyPro { get; set; }

        [DefaultValue(@"Click")]
        [German(@"Klicke")]
        public string ClickHere { get; set; }

        [German(@"hier")]
        [DefaultValue(@"here")]
        public string Here { get; set; }

        [DefaultValue(@"to order the pro version of FileWing Shredder.")]
        [German(@"um die Pro Version von FileWing Shredder zu bestellen.")]
        public string OrderFW { get; set; }

        [DefaultValue(@"Shredder")]
        [German(@"Shredder")]
        public string WelcomePart2 { get; set; }

        [DefaultValue(@"Choose a shredder function from the menu on the left.")]
        [German(@"Wählen Sie im nebenstehenden Menü eine Löschfunktion aus.")]
        public string WelcomeSubdescription { get; set; }

        [German(@"Folgende Dateien sind in Benutzung. Bitte schliessen Sie diese, um fortzufahren.")]
        [DefaultValue(@"The following files are in use. Please close it to continue.")]
        public string FilesInUse { get; set; }

        [DefaultValue(@"The following files are not present. Please update the file list")]
        [German(@"Folgende Dateien sind nicht vorhanden. Aktualisieren Sie bitte die Dateiliste.")]
        public string FilesareRemoved { get; set; }

        [German(@"Dateien und Verzeichnisse löschen")]
        [DefaultValue(@"Delete Files and Directories")]
        public string FileshredderButtonTitle { get; set; }

        [DefaultValue(@"Delete files or directories safe, so that they can not be recovered.")]
        [German(@"Dateien oder Verzeichnisse sicher löschen, so dass diese nicht wiederhergestellt werden können.")]
        public string FileshredderButtonDescription { get; set; }

        [German(@"Freien Speicherplatz bereinigen")]
        [DefaultValue(@"Clean Freespace")]
        public string FreespaceButtonTitle { get; set; }

        [German(@"Freien Speicherplatz überschreiben, so dass aus diesem nichts wiederhergestellt werden kann.")]
        [DefaultValue(@"Overwrite free space, so that nothing can be recovered from that.")]
        public string FreespaceButtonDescription { get; set; }

        [German(@"Laufwerk formatieren")]
        [DefaultValue(@"Format Drive")]
        public string FormatButtonTitle { get; set; }

        [German(@"Ein Laufwerk sicher formatieren, so dass nichts wiederhergestellt werden kann.")]
        [DefaultValue(@"A drive safely format, so that nothing can be recovered.")]
        public string FormatButtonDescription { get; set; }

        [German(@"Dateien / Verzeichnisse zum Löschen auswählen")]
        [DefaultValue(@"Select Files/ Directories to shredder")]
        public string SelectFilesString { get; set; }

        [DefaultValue(@"Filename")]
        [German(@"Dateiname")]
        public string GridHeaderFilename { get; set; }

        [DefaultValue(@"Type")]
        [German("Typ")]
        public string GridHeaderType { get; set; }

        [DefaultValue(@"Status")]
        [German(@"Status")]
        public string GridHeaderStatus { get; set; }

        [DefaultValue(@"Add File")]
        [German(@"Datei hinzufügen")]
        public string AddFileButtonString { get; set; }

        [German(@"Ordner hinzufügen")]
        [DefaultValue(@"Add Directory")]
        public string AddDirButtonString { get; set; }

        [German(@"Papierkorb hinzufügen")]
        [DefaultValue(@"Add Recycle bin")]
        public string AddRecycleBinButtonString { get; set; }

        [DefaultValue(@"clear List")]
        [German(@"Liste leeren")]
        public string ClearListButtonString { get; set; }

        [German(@"Nächster Schritt")]
        [DefaultValue(@"Next Step")]
        public string NextStepButtonString { get; set; }

        [DefaultValue(@"Data")]
        [German(@"Datei")]
        public string DataString { get; set; }

        [DefaultValue(@"RecycleBin")]
        [German(@"Papierkorb")]
        public string RecycleBinType { get; set; }

        [German(@"existiert")]
        [DefaultValue(@"exists")]
        public string Fileexist { get; set; }

        [German(@"entfernt")]
        [DefaultValue(@"removed")]
        public string Fileremoved { get; set; }

        [DefaultValue(@"Folder")]
        [German(@"Ordner")]
        public string FolderString { get; set; }

        [DefaultValue(@"Select deletion algorithm")]
        [German(@"Löschalgorithmus auswählen")]
        public string AlgoselectTitleString { get; set; }

        [German(@"Bitte Lösch-Algorithmus auswählen. Sie erfahren daraufhin weitere Details.")]
        [DefaultValue(@"Please select a Deletion algorithm. Get more details thereupon.")]
        public string AlgoselectSubTitleString { get; set; }

        [DefaultValue(@"Select cleaning algorithm")]
        [German(@"Reinigungsalgorithmus auswählen")]
        public string AlgoCleanselectTitleString { get; set; }

        [DefaultValue(@"Select format algorithm")]
        [German(@"Formatierungsalgorithmus auswählen")]
        public string AlgoFormatselectTitleString { get; set; }

        [DefaultValue(@"Safe")]
        [German(@"Sicher")]
        public string SafeString { get; set; }

        [DefaultValue("Very safe")]
        [German(@"Sehr sicher")]
        public string VerySafeString { get; set; }

        [German(@"Absolut sicher")]
        [DefaultValue(@"Ultra safe")]
        public string AbsoluteSafeString { get; set; }

        [German(@"Dateien auswählen")]
        [DefaultValue(@"Select Files")]
        public string SelectFilesStepString { get; set; }

        [German(@"Löschalgorithmus auswählen")]
        [DefaultValue(@"Select deletion algorithm")]
        public string SelectAlgoStepString { get; set; }

        [German(@"Konfiguration")]
        [DefaultValue(@"Configuration")]
        public string ConfigStepString { get; set; }

        [German(@"Zusammenfassung")]
        [DefaultValue(@"Summary")]
        public string SummaryStepString { get; set; }

        [DefaultValue(@"Cancel")]
        [German(@"Abbrechen")]
        public string CancelStepString { get; set; }

        [German(@"Laufwerk jetzt formatieren")]
        [DefaultValue(@"Format drive now")]
        public string FormatDriveNowString { get; set; }

        /// <summary>
        /// A file-dialog filter made of label|pattern pairs separated by pipes, with the patterns
        /// in each pair separated by semicolons. There are six pairs: all files, images, documents,
        /// compressed, audio and video. The German text changes only the labels; every pattern list
        /// is identical.
        /// </summary>
        [DefaultValue(@"All Files (*.*)|*.*|Images(*.bmp;*.jpg;*.gif;*.png)|*.bmp;*.jpg;*.gif;*.png;*.ai;*.ani;*.cgm;*.dcx;*.dib;*.emf;*.eps;*.icb;*.ico;*.jfif;*.jp2;*.jpe;*.jpeg;*.pct;*.pcx;*.pdd;*.pds;*.pgm;*.pic;*.pix;*.ppm;*.psd;*.rgb;*.rle;*.tif;*.tiff;*.vda;*.wmf;*.xfc;*.xpm|Documents (*.docx;*.doc;*.odt;*.txt)|*.docx;*.doc;*.odt;*.txt;*.c;*.cs;*.chm;*.cpp;*.css;*.csv;*.cxx;*.docm;*.dot;*.dotm;*.dotx;*.h;*.htm;*.html;*.js;*.latex;*.mdb;*.mht;*.mhtml;*.odc;*.otf;*.pdf;*.pot;*.potm;*.potx;*.pps;*.ppsm;*.ppsx;*.ppt;*.pptm;*.pptx;*.ps;*.rtf;*.sldm;*.sldx;*.text;*.tsv;*.vsd;*.wpd;*.wri;*.wtx;*.xlb;*.xlc;*.xll;*.xlm;*.xls;*.xlsb;*.xlsm;*.xlsx;*.xltm;*.xltx;*.xlw;*.xml;*.xsl|Compressed (*.zip;*.rar;*.7z)|*.zip;*.rar;*.7z;*.cab;*.gz;*.jar;*.tgz;*.wmz;*.wsz;*.z;*.tib|Audio (*.mp3;*.wav;*.wma;*.ogg)|*.mp3;*.wav;*.wma;*.ogg;*.aac;*.aif;*.aifc;*.aiff;*.amf;*.au;*.cda;*.far;*.flac;*.m3u;*.m4a;*.m4p;*.mid;*.midi;*.okt;*.ra;*.ram;*.rmi;*.s3m;*.snd;*.stm;*.ult;*.voic;*.wax;*.wpl|Video (*.mpeg;*.avi;*.mov)|*.mpeg;*.avi;*.mov;*.asf;*.asx;*.divx;*.dvr-ms;*.flv;*.ivf;*.mlv;*.mmm;*.mod;*.mp2;*.mp2v;*.mp4;*.mpa;*.mpe;*.mpg;*.mpv2;*.ogm;*.qt;*.vob;*.wm;*.wmx;*.wvx")]
        [German(@"Alle Dateien (*.*)|*.*|Bilder(*.bmp;*.jpg;*.gif;*.png)|*.bmp;*.jpg;*.gif;*.png;*.ai;*.ani;*.cgm;*.dcx;*.dib;*.emf;*.eps;*.icb;*.ico;*.jfif;*.jp2;*.jpe;*.jpeg;*.pct;*.pcx;*.pdd;*.pds;*.pgm;*.pic;*.pix;*.ppm;*.psd;*.rgb;*.rle;*.tif;*.tiff;*.vda;*.wmf;*.xfc;*.xpm|Dokumente (*.docx;*.doc;*.odt;*.txt)|*.docx;*.doc;*.odt;*.txt;*.c;*.cs;*.chm;*.cpp;*.css;*.csv;*.cxx;*.docm;*.dot;*.dotm;*.dotx;*.h;*.htm;*.html;*.js;*.latex;*.mdb;*.mht;*.mhtml;*.odc;*.otf;*.pdf;*.pot;*.potm;*.potx;*.pps;*.ppsm;*.ppsx;*.ppt;*.pptm;*.pptx;*.ps;*.rtf;*.sldm;*.sldx;*.text;*.tsv;*.vsd;*.wpd;*.wri;*.wtx;*.xlb;*.xlc;*.xll;*.xlm;*.xls;*.xlsb;*.xlsm;*.xlsx;*.xltm;*.xltx;*.xlw;*.xml;*.xsl|Komprimiert (*.zip;*.rar;*.7z)|*.zip;*.rar;*.7z;*.cab;*.gz;*.jar;*.tgz;*.wmz;*.wsz;*.z;*.tib|Audio (*.mp3;*.wav;*.wma;*.ogg)|*.mp3;*.wav;*.wma;*.ogg;*.aac;*.aif;*.aifc;*.aiff;*.amf;*.au;*.cda;*.far;*.flac;*.m3u;*.m4a;*.m4p;*.mid;*.midi;*.okt;*.ra;*.ram;*.rmi;*.s3m;*.snd;*.stm;*.ult;*.voic;*.wax;*.wpl|Video (*.mpeg;*.avi;*.mov)|*.mpeg;*.avi;*.mov;*.asf;*.asx;*.divx;*.dvr-ms;*.flv;*.ivf;*.mlv;*.mmm;*.mod;*.mp2;*.mp2v;*.mp4;*.mpa;*.mpe;*.mpg;*.mpv2;*.ogm;*.qt;*.vob;*.wm;*.wmx;*.wvx")]
        public string OpenFileDialogDescriptionString { get; set; }

        [German(@"Dateien auswählen")]
        [DefaultValue(@"Select Files")]
        public string OpenFileDialogTextString { get; set; }

        [DefaultValue(@"Select Algorithm")]
        [German(@"Algorithmus wählen")]
        public string FAAlgoNameInit { get; set; }

        /// <summary>
        /// Both attribute texts are empty. When the entry is missing, the fallback sets the
        /// property to that same empty text, and an empty value is written to both files.
        /// </summary>
        [German(@"")]
        [DefaultValue(@"")]
        public string FAAlgoDescriptionInit { get; set; }

        [German(@"Wählen Sie bitte einen Algorithmus aus, um die Details dazu zu erfahren.")]
        [DefaultValue(@"Please select an algorithm to get the details.")]
        public string FAAlgoSpeedDescriptionInit { get; set; }

        [German(@"Schnelle Geschwindigkeit")]
        [DefaultValue(@"Fast speed")]
        public string FAConstFastString { get; set; }

        [German(@"Mittlere Geschwindigkeit")]
        [DefaultValue(@"Medium speed")]
        public string FAConstMediumString { get; set; }

        [German(@"Langsame Geschwindigkeit")]
        [DefaultValue(@"Slow Speed")]
        public string FAConstSlowString { get; set; }

        [DefaultValue(@"FAST")]
        [German(@"FAST")]
        public string FAAlgoNameFAST { get; set; }

        [DefaultValue(@"A speedy deletion. Overwrites the data only once. Experts can restore the files may be in a laboratory.")]
        [German(@"Eine schnelle Löschung. Überschreibt die Daten nur einmal. Experten könnten die Dateien in einem Labor eventuell wiederherstellen.")]
        public string FAAlgoDescriptionFAST { get; set; }

        [German(@"GOST")]
        [DefaultValue(@"GOST")]
        public string FAAlgoNameGOST { get; set; }

        [German(@"Überschreibt die Dateien zuerst mit Nullen und dann mit zufällen Bytes.")]
        [DefaultValue(@"Overrides the files first with zeros and then with coincidences bytes.")]
        public string FAAlgoDescriptionGOST { get; set; }

        [DefaultValue(@"DOD (E)")]
        [German(@"DOD (E)")]
        public string FAAlgoNameDODE { get; set; }

        [DefaultValue(@"US Department of Defense 5220.11-M(E) overwrites the data three times, first with solid bytes, then complementary bytes and finally with random bytes.")]
        [German(@"US Department of Defense 5220.11-M(E) überschreibt die Daten dreifach, zuerst mit festen Bytes, dann mit dazu komplementären Bytes und schliesslich mit zufälligen Bytes.")]
        public string FAAlgoDescriptionDODE { get; set; }

        [German(@"DOD (ECE)")]
        [DefaultValue(@"DOD (ECE)")]
        public string FAAlgoNameDODECE { get; set; }

        [DefaultValue(@"US Department of Defense 5220.11-M (ECE) overwrites the data seven times with different data patterns.")]
        [German(@"US Department of Defense 5220.11-M (ECE) überschreibt die Daten sieben Mal mit unterschiedlichen Datenmustern.")]
        public string FAAlgoDescriptionDODECE { get; set; }

        [DefaultValue(@"Sneider")]
        [German(@"Sneider")]
        public string FAAlgoNameSneider { get; set; }

        [DefaultValue(@"Overwrites the data seven times, first with ones, then with zeros and then five times with random characters.")]
        [German(@"Überschreibt die Daten sieben Mal, zuerst mit Einsen, dann mit Nullen und danach fünfmal mit zufälligen Zeichen.")]
        public string FAAlgoDescriptionSneider { get; set; }

        [German(@"VISTR")]
        [DefaultValue(@"VISTR")]
        public string FAAlgoNameVISTR { get; set; }

        [DefaultValue(@"Overwrites every sector of data six times with three alternating patterns of ones and zeros, and finally with random characters.")]
        [German(@"Überschreibt jeden Sektor der Daten sechsmal mit drei sich abwechselnden Mustern von Einsen und Nullen und schliesslich mit zufälligen Zeichen.")]
        public string FAAlgoDescriptionVISTR { get; set; }

        [DefaultValue(@"Gutman")]
        [German(@"Gutman")]
        public string FAAlgoNameGutman { get; set; }

        [German(@"Überschreibt die Daten 35 Mal mit bestimmten Datenmustern. Benötigt sehr lange, ist aber selbst bei alten magnetischen Laufwerken absolut sicher.")]
        [DefaultValue(@"Overwrites the data 35 times with specific data patterns. Requires a very long time, but is absolutely safe even in old magnetic drives.")]
        public string FAAlgoDescriptionGutman { get; set; }

        [DefaultValue(@"Overview of the Files and Directories to be deleted")]
        [German(@"Übersicht der zu löschenden Dateien und Ordner")]
        public string DCTitleString { get; set; }

        [DefaultValue(@"Deletion algorithm")]
        [German(@"Lösch-Algorithmus")]
        public string DCdeletealgoString { get; set; }

        [German(@"Reinigungs-Algorithmus")]
        [DefaultValue(@"Cleaning algorithm")]
        public string DCCleaningAlgoString { get; set; }

        [German(@"Dateien jetzt löschen")]
        [DefaultValue(@"Delete Files now")]
        public string DCdeleteButtonString { get; set; }

        [DefaultValue(@"This partition is currently not reachable")]
        [German(@"Kein Zugriff auf die Partition möglich")]
        public string PartitionNotReachable { get; set; }

        /// <summary>
        /// This text and the next begin with a space, so they can directly follow another text such
        /// as a name.
        /// </summary>
        [DefaultValue(@" is cleaning...")]
        [German(@" wird gereinigt...")]
        public string ShredderFreespaceProgress { get; set; }

        [DefaultValue(@" is formating...")]
        [German(@" wird formatiert...")]
        public string FormatActiveProgress { get; set; }

        [German(@"Keine Zugriffsberechtigung")]
        [DefaultValue(@"Not authorized to access")]
        public string NoAccess { get; set; }

        [DefaultValue(@"Complete Process")]
        [German(@"Prozess abschließen")]
        public string CompleteProcessButtonString { get; set; }

        [DefaultValue(@"Save log")]
        [German(@"Protokoll speichern")]
        public string ShowProtocol { get; set; }

        [German(@"Durch Abbruch der Formatierung konnte der Vorgang nicht beendet werden. Um wieder auf die Quelle zugreifen zu können, formatieren Sie die Quelle über ihr Betriebssystem.")]
        [DefaultValue(@"By termination of the formatting  the operation could not be completed. To access the input source, format the source on their operating system.")]
        public string FormatCancelInfoString { get; set; }

        /// <summary>
        /// This text ends with a space and hasbeendeletedwithAlgorithmString begins with one, so
        /// together they enclose a text placed between them with spacing on both sides.
        /// </summary>
        [German(@"Die Daten wurden mit dem ")]
        [DefaultValue(@"The data has been deleted with the ")]
        public string DataHasBeenDeletedString { get; set; }

        [DefaultValue(@" Algorithm")]
        [German(@" Algorithmus gelöscht.")]
        public string hasbeendeletedwithAlgorithmString { get; set; }

        [German(@"Auflistung der gelöschten Dateien / Ordner")]
        [DefaultValue(@"List of deleted Files / Directories")]
        public string SummaryofFilesString { get; set; }

        [German(@"Löschung abgebrochen")]
        [DefaultValue(@"Canceled deletion")]
        public string SummaryofCancelation { get; set; }

        [German(@"Der Prozess wurde manuell abgebrochen. Bereits gelöschte Daten können nicht mehr wiederhergestellt werden. ")]
        [DefaultValue(@"The Deletion process has been canceled manualy. Already deleted data can not be recovered.")]
        public string CancelDescription { get; set; }

        [German(@"Liste der bereits gelöschten Daten")]
        [DefaultValue(@"List of already deleted Files")]
        public string DeletedList { get; set; }

        /// <summary>
        /// Same enclosing pattern as above, paired with SummaryAlgoSentenceTwoString, whose text
        /// starts with a space.
        /// </summary>
        [German(@"Die Daten wurden mit dem ")]
        [DefaultValue(@"The Files were deleted with the")]
        public string SummaryAlgoSentenceOneString { get; set; }

        [DefaultValue(@" Algorithm.")]
        [German(@" Algorithm.")]
        public string SummaryAlgoSentenceTwoString { get; set; }

        /// <summary>
        /// Ends with a space so a file name appended to it stays separated.
        /// </summary>
        [German(@"Löschen der Datei: ")]
        [DefaultValue(@"Deleting File: ")]
        public string FileDeletingProgress { get; set; }

        [German(@"Systemlaufwerk")]
        [DefaultValue(@"Systemdrive")]
        public string DriveDescription { get; set; }

        [DefaultValue(@"Description")]
        [German(@"Beschreibung")]
        public string DriveDescriptionString { get; set; }

        [DefaultValue(@"Clean Drive now")]
        [German(@"Laufwerk jetzt säubern")]
        public string CleanDriveButtonString { get; set; }

        [DefaultValue(@"Select data/folder")]
        [German(@"Dateien/Ordner auswählen")]
        public string SelectDriveStepString { get; set; }

        [DefaultValue(@"Select Drive to clean")]
        [German(@"Laufwerk zum Reinigen auswählen")]
        public string SelectDriveTitleString { get; set; }

        [German(@"Laufwerk")]
        [DefaultValue(@"Drive")]
        public string DriveString { get; set; }

        [German(@"Sie können nur Laufwerke auswählen, die nicht in Benutzung sind. Dies schließt auch Dateien mit ein. Stellen Sie daher sicher, dass alle Dateien auf dem zu löschenden Laufwerk geschlossen sind.")]
        [DefaultValue(@"You can select only drives that are not in use. This includes files also. Make sure that all files are closed on the drive to be deleted, therefore.")]
        public string InfoSystemDriveBoxString { get; set; }

        /// <summary>
        /// Ends with a space, like the other label texts ending in a colon, so an appended value is
        /// separated.
        /// </summary>
        [German(@"Ziel-Laufwerk: ")]
        [DefaultValue(@"Target Drive: ")]
        public string TargetDriveString { get; set; }

        [DefaultValue(@"Cleaning up the empty space")]
        [German(@"Bereinigen des leeren Speicherplatzes")]
        public string CleaningUpTheEmptySpaceString { get; set; }

        [DefaultValue(@"Cleaning up the empty space was successfull")]
        [German(@"Der leere Speicherplatz wurde erfolgreich bereinigt")]
        public string CleaningUpTheEmptySpaceReadyString { get; set; }

        [DefaultValue(@"Cleaning up the empty space was canceled!")]
        [German(@"Die Bereinigung des leeren Speicherbereichs wurde abgebrochen!")]
        public string CleaningUpTheEmptySpaceCancelString { get; set; }

        [DefaultValue(@"Summary")]
        [German(@"Zusammenfassung")]
        public string Summary { get; set; }


        [DefaultValue(@"Select Deletionprocess")]
        [German(@"Löschvorgang auswählen")]
        public string SelectDeletionString { get; set; }

        [German(@"Reinigungsvorgang auswählen")]
        [DefaultValue(@"Select cleaning process")]
        public string SelectCleaningString { get; set; }

        [DefaultValue(@"The formatting has been canceled")]
        [German(@"Die Formatierung wurde abgebrochen!")]
        public string FormatDriveCancelString { get; set; }

        [DefaultValue(@"Name for the new Drive")]
        [German(@"Name für das neue Laufwerk")]
        public string NewLabelDrive { get; set; }

        [DefaultValue(@"Clustersize: ")]
        [German(@"Blockgröße: ")]
        public string BlockSizeString { get; set; }

        [DefaultValue(@"Filesystem: ")]
        [German(@"Dateisystem: ")]
        public string FileSystemString { get; set; }

        [German(@"Einstellungen: ")]
        [DefaultValue(@"Settings: ")]
        public string SettingsTitleString { get; set; }

        [DefaultValue(@"Hard disk")]
        [German(@"Festplatte")]
        public string HarddiskString { get; set; }

        [DefaultValue(@"USB Stick")]
        [German(@"USB Stick")]
        public string UsbstickString { get; set; }

        [DefaultValue(@"Expert settings")]
        [German(@"Experteneinstellungen")]
        public string ExpertString { get; set; }

        [DefaultValue(@"New Label: ")]
        [German(@"Neues Label: ")]
        public string NewLabelString { get; set; }

        [DefaultValue(@"Old Label: ")]
        [German(@"Altes Label: ")]
        public string OldLabelString { get; set; }

        [DefaultValue(@"Secure formatting of drives")]
        [German(@"Sicheres Formatieren von Laufwerken")]
        public string SecureFormatString { get; set; }

        [German(@"Laufwerk zum Formatieren auswählen")]
        [DefaultValue(@"Select Drive to format")]
        public string SelectDriveFormatString { get; set; }

        [DefaultValue(@"Completed formatting!")]
        [German(@"Formatierung abgeschlossen!")]
        public string ReadyStatusTitleString { get; set; }

        [German(@"Neuer Laufwerksname")]
        [DefaultValue(@"New Volumelabel")]
        public string NewLabelTextBoxString { get; set; }

        [German(@"ABGEBROCHEN")]
        [DefaultValue(@"CANCELED")]
        public string Aborted { get; set; }

        [DefaultValue(@"Algorithm")]
        [German(@"Algorithmus")]
        public string AlgorithmString { get; set; }

        [German(@"Datum")]
        [DefaultValue(@"Date")]
        public string DateString { get; set; }

        [DefaultValue(@"Location")]
        [German(@"Speicherort")]
        public string LocationString { get; set; }
        
        [DefaultValue(@"New label")]
        [German(@"Neuer Name")]
        public string NewDriveLabel { get; set; }
        
        [DefaultValue(@"Files")]
        [German(@"Dateien")]
        public string FilesString { get; set; }

        [DefaultValue(@"BugPopupText")]
        [German(@"BugPopupText")]
        public string BugPopupText { get; set; }

        [German(@"Der Fehlerbericht ist angekommen. Wir versuchen die Ursache so schnell wie möglich zu beheben!")]
        [DefaultValue(@"The error report was successfully submitted. We'll try to fix it as soon as possible.")]
        public string ThanksForReportingBug { get; set; }

        [German(@"Diese Version ignorieren")]
        [DefaultValue(@"Ignore this version")]
        public string IgnoreVersion { get; set; }

        [DefaultValue(@"Send bug report")]
        [German(@"Fehlerbericht senden")]
        public string SendBugReport { get; set; }
        [DefaultValue(@"Close")]
        [German(@"Schließen")]
        public string Close { get; set; }

        [DefaultValue(@"Try again")]
        [German(@"Noch einmal versuchen")]
        public string TryAgain { get; set; }

        [DefaultValue(@"The Template")]
        [German(@"Die Vorlage")]
        public string Bildersuche { get; set; }

        [DefaultValue("Free Update available!")]
        [German(@"Kostenloses Update verfügbar!")]
        public string UpdateAvailable { get; set; }

        [DefaultValue(@"NotifyButton1")]
        [German(@"NotifyButton1")]
        public string NotifyButton1 { get; set; }

        [DefaultValue(@"NotifyButton2")]
        [German(@"NotifyButton2")]
        public string NotifyButton2 { get; set; }

        /// <summary>
        /// The placeholder {0} appears twice, so one String.Format argument fills both places in
        /// either language.
        /// </summary>
        [DefaultValue(@"The application {0} is running. Do you want to terminate it and open {0} again?")]
        [German(@"Die Anwendung {0} läuft noch. Wollen Sie diese beenden und {0} erneut öffnen?")]
        public string IsRunning { get; set; }

        [DefaultValue(@"Sorry, the 30 days test period is up. Please buy the full version if you would like to continue using it.")]
        [German(@"Die 30 Tage der Testversion sind abgelaufen. Bitte kaufen Sie das Programm, wenn Sie es weiter verwenden wollen.")]
        public string Sorry30daysUp { get; set; }

        [German(@".lang Dateien generieren")]
        [DefaultValue(@"Generate .lang files")]
        public string GenerateLanguageFiles { get; set; }

        [German(@".lang Datei-Änderungen in Language.cs kopieren")]
        [DefaultValue(@"copy .lang changes to Language.cs")]
        public string LanguageToLang { get; set; }

        [German(@"Handbuch")]
        [DefaultValue(@"Manual")]
        public string MainWindow_Manual { get; set; }

        [German(@"Handbuch")]
        [DefaultValue(@"Manual")]
        public string Manual { get; set; }

        [German(@"Einstellungen")]
        [DefaultValue(@"Settings")]
        public string MainWindow_Settings { get; set; }

        [German(@"Schließen")]
        [DefaultValue(@"Close")]
        public string MainWindow_Close { get; set; }

        [German(@"Weiter")]
        [DefaultValue(@"Next")]
        public string Next { get; set; }

        [German(@"Ja")]
        [DefaultValue(@"Yes")]
        public string MsgBox_Yes { get; set; }

        [German(@"Nein")]
        [DefaultValue(@"No")]
        public string MsgBox_No { get; set; }

        [German(@"OK")]
        [DefaultValue(@"OK")]
        public string MsgBox_OK { get; set; }

        [German(@"Abbrechen")]
        [DefaultValue(@"Cancel")]
        public string MsgBox_Cancel { get; set; }

        [German(@"Einstellungen")]
        [DefaultValue(@"Settings")]
        public string SettingsView_Title { get; set; }

        [German(@"Fehler")]
        [DefaultValue(@"Error")]
        public string InUseView_Title { get; set; }

        [German(@"Sprache")]
        [DefaultValue(@"Language")]
        public string SettingsView_Language { get; set; }

        [German(@"Jetzt nach Updates suchen")]
        [DefaultValue(@"Search for update")]
        public string SettingsView_CheckForUpdates { get; set; }

        [German(@"Automatisch Updates suchen")]
        [DefaultValue(@"Automatically find updates")]
        public string SettingsView_AutomaticallyLookForUpdates { get; set; }

        [German(@"Bitte Spenden Sie!")]
        [DefaultValue(@"Please donate!")]
        public string Buy_Title { get; set; }

        [German(@"Helfen Sie mit einer Spende, dass wir FileWingShredder weiterentwickeln können.")]
        [DefaultValue(@"Help us to update FileWingShredder with a small donation.")]
        public string Buy_InfoText { get; set; }

        [DefaultValue(@"If you donate just a little money, we can continue working on the software and you'll get the FileWingShredder-Pro-Version as a small thankyou!")]
        [German(@"Wenn Sie nur ein bisschen Geld spenden, können wir die Entwicklung von FileWingShredder weiterführen und Sie bekommen die Pro-Version als kleines Dankeschön.")]
        public string Buy_InfoText2 { get; set; }

        [German(@"Ja!")]
        [DefaultValue(@"Yes!")]
        public string Buy_YesTitle { get; set; }

        [German(@"Jetzt kaufen!")]
        [DefaultValue(@"Donate now!")]
        public string Buy_YesText { get; set; }

        [German(@"Nein")]
        [DefaultValue(@"No")]
        public string Buy_NoTitle { get; set; }

        [German(@"Leer")]
        [DefaultValue(@"Empty")]
        public string Empty { get; set; }

        [German(@"Fehler")]
        [DefaultValue(@"Error")]
        public string Error { get; set; }

        [German(@"Ein Fehler ist aufgetreten")]
        [DefaultValue(@"An unforeseen error occurred")]
        public string ErrorHappened { get; set; }
        
        [German(@"Update verfügbar. Programm schließen und installieren?")]
        [DefaultValue(@"Update available. Close program and install now?")]
        public string UpdateNowMessage { get; set; }

        [German("Beispiel")]
        [DefaultValue("Beispiel")]
        public string Beispiel { get; set; }

        /// <summary>
        /// Contains one {0} placeholder, so it needs String.Format with one argument before
        /// display.
        /// </summary>
        [DefaultValue(@"Update URL {0} is not reachable at the moment")]
        [German(@"Die Update URL {0} ist momentan nicht erreichbar.")]
        public string UpdateUrlNotReachable { get; set; }

        [DefaultValue(@"No update was found.")]
        [German(@"Es wurde kein Update gefunden.")]
        public string NoUpdateFound { get; set; }
        #endregion //Language Pro overlay

        #region Networking
        /// <summary>
        /// Reads the Properties.Settings property named "BuyLink_" plus the lowercase culture name
        /// from C.S via reflection. For example, culture "de" gives "BuyLink_de". If no such
        /// property exists, GetProperty returns null and GetValue throws; that exception is caught
        /// and an empty string is returned. A null culture name leaves just the prefix.
        /// </summary>
        public string GetBuyLink()
        {
            try
            {
                return (string)typeof(Properties.Settings).GetProperty("BuyLink_" + GetLanguageShortLettersLowercase()).GetValue(C.S, null);
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Same reflection lookup with the prefix "WebsiteLink_", returning an empty string when
        /// the property is missing or the read fails.
        /// </summary>
        public string GetProgramWebsiteLink()
        {
            try
            {
                return (string)typeof(Properties.Settings).GetProperty("WebsiteLink_" + GetLanguageShortLettersLowercase()).GetValue(C.S, null);
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Same lookup with the prefix "WebSiteCompany_". The prefix spelling, including its
        /// capital S, must match the settings property name exactly, because GetProperty is
        /// case-sensitive here.
        /// </summary>
        public string GetCompanyWebsiteLink()
        {
            try
            {
                return (string)typeof(Properties.Settings).GetProperty("WebSiteCompany_" + GetLanguageShortLettersLowercase()).GetValue(C.S, null);
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Same lookup with the prefix "ManualName_". Any exception while resolving or reading the
        /// property yields an empty string.
        /// </summary>
        public string GetManualName()
        {
            try
            {
                var propertyName = "ManualName_" + GetLanguageShortLettersLowercase();
                return (string)typeof(Properties.Settings).GetProperty(propertyName).GetValue(C.S, null);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// True only when a manual-name setting exists for the current language and holds a
        /// non-empty string. It is recomputed on every read and is among the names
        /// allPropertyChanged announces, so bindings see the new result after a language change.
        /// </summary>
        public bool HasManual
        {
            get
            {
                return !String.IsNullOrEmpty(GetManualName());
            }
        }

        #endregion //Networking

        #endregion //All Resourcen
    }
}
