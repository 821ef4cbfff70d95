/*
 * Loads language resource DLLs from a folder as data files and serves their string table entries,
 * falling back from the active language to the default language and then to the id itself. The
 * singleton's constructor scans the folder once. Each library whose string 7000 holds a hex LCID
 * is listed. The default and the saved or system language keep their module handles, while every
 * other library is freed and later reloaded from its path by SetActiveLanguage. GetString converts
 * ampersands and printf-style placeholders, and the chosen LCID is persisted through
 * RegistryHelper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Threading;
using JalraLia.NET.Common.Utils;

namespace JalraLia.NET.Common.Localization
{
    public class LocalizationManager : Interfaces.ILocalizationProvider
    {
        #region fields

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        private static extern IntPtr LoadLibraryEx(string dllToLoad, IntPtr hFile, uint flag);
        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int LoadString(IntPtr hInstance, uint wID, StringBuilder lpBuffer, int nBufferMax);

        /// <summary>
        /// Capacity in characters of the buffer given to LoadString; longer resource strings come
        /// back truncated.
        /// </summary>
        public const int MAX_BUFFER_SIZE = 4096;
        public const uint DEFAULT_LANGUAGE_ID = 0x00000409;
        private const uint LOAD_LIBRARY_AS_DATAFILE = 0x00000002;

        /// <summary>
        /// Read only when Initialize runs, so SetDLLsFolder must be called before Instance is first
        /// used, or be followed by ReInit.
        /// </summary>
        static string langFolder = AppDomain.CurrentDomain.BaseDirectory + @"Lang\";

        private bool _isInitialized = false;
        public bool IsInitialized => _isInitialized;
        /// <summary>
        /// Created lazily without locking; the first access also runs the full folder scan.
        /// </summary>
        static LocalizationManager instance = null;
        public static LocalizationManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LocalizationManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// A separate object from defaultLanguage. Equal resInstance values mean the active
        /// language is using the default module, which must then not be freed twice.
        /// </summary>
        LanguageInfo activeLanguage = new LanguageInfo();
        LanguageInfo defaultLanguage = new LanguageInfo();
        uint userLanguageId;
        /// <summary>
        /// Handle of the library currently being loaded. It is cleared once ownership passes to a
        /// LanguageInfo or the library is freed.
        /// </summary>
        IntPtr hModule = IntPtr.Zero;
        List<Language> languages;
        #endregion

        #region constructors
        private LocalizationManager()
        {
            Initialize();
        }
        ~LocalizationManager()
        {
            Destroy();
        }

        #endregion

        #region public methods
        public static void SetDLLsFolder(string folder)
        {
            LocalizationManager.langFolder = folder;
        }

        public void ReInit()
        {
            // Destroy releases the module handles, then Initialize rebuilds the language list,
            // rescans the folder and picks the saved or system language again.
            Destroy();
            Initialize();
        }

        public int GetLanguagesCount()
        {
            if (languages == null)
                return 0;

            return languages.Count;
        }

        public Language GetLanguage(int index)
        {
            // Returns null for an out-of-range index instead of throwing.
            if (index > -1 && index < languages.Count)
            {
                return languages[index];
            }

            return null;
        }

        public Language GetActiveLanguage()
        {
            return activeLanguage.language;
        }

        public bool SetActiveLanguage(Language newLanguage)
        {
            if (newLanguage != null)
            {
                return SetActiveLanguage(newLanguage.LCID);
            }
            else
            {
                return false;
            }
        }

        public bool SetActiveLanguage(uint lcid) //set the active language
        {
            // Only languages found by the last scan can be chosen; an unknown LCID returns false
            // and changes nothing.
            foreach (Language loc in this.languages)
            {
                if (loc.LCID == lcid)
                {
                    // A non-default library loaded earlier is freed first, so at most one extra
                    // library stays loaded alongside the default one.
                    if (activeLanguage.resInstance != defaultLanguage.resInstance)
                    {
                        CallFreeLibrary(activeLanguage.resInstance);
                        activeLanguage.resInstance = defaultLanguage.resInstance;
                    }
                    // The default language reuses its loaded handle. If no default library was
                    // found, every language is loaded from its file.
                    if (loc.LCID != defaultLanguage.language?.LCID)
                    {
                        this.hModule = LoadLangLib(loc.LibName);
                        activeLanguage.resInstance = this.hModule;
                    }

                    activeLanguage.language = loc;
                    userLanguageId = lcid;

                    // The checked cast throws OverflowException for an LCID above int.MaxValue,
                    // after the in-memory switch has already happened.
                    RegistryHelper.SetValue(RegistryHelper.VIEW_NAMESPACE, RegistryHelper.LANGUAGE, checked((int)lcid));
                    return true;
                }
            }
            return false;
        }

        public string GetString(int stringId)
        {
            StringBuilder buffer = new StringBuilder(MAX_BUFFER_SIZE);
            string localizedString;

            // LoadString returns the number of characters copied, so zero means the id was not
            // found there. Convert.ToUInt32 throws OverflowException for a negative id.
            if (LoadString(activeLanguage.resInstance, Convert.ToUInt32(stringId),
                           buffer, MAX_BUFFER_SIZE) != 0)
            {
                localizedString = buffer.ToString();
            }
            else if (LoadString(defaultLanguage.resInstance, Convert.ToUInt32(stringId),
                                buffer, MAX_BUFFER_SIZE) != 0)
            {
                localizedString = buffer.ToString();
            }
            else
            {
                // When neither module holds the id, the number itself is shown, e.g. "1234".
                localizedString = stringId.ToString();
            }

            if (localizedString.Contains("&"))
            {
                // Resource strings mark access keys with '&' while WPF uses '_', so "&Open"
                // becomes "_Open".
                localizedString = localizedString.Replace('&', '_');
            }

            if (localizedString.Contains("_amp_"))
            {
                // Runs after the swap above, so a resource writes "_amp_" to get a literal
                // ampersand: "Save _amp_ Exit" becomes "Save & Exit".
                localizedString = localizedString.Replace("_amp_", "&");
            }

            // %s and %d are numbered in their order in the text. For example, "%d of %s" becomes
            // "{0} of {1}".
            int argumentIndex = 0;
            while (localizedString.Contains("%s") || localizedString.Contains("%d"))
            {
                int stringPos = localizedString.IndexOf("%s"), numberPos = localizedString.IndexOf("%d");
                // Replaces whichever of %s and %d occurs first. %s is picked when no %d remains or
                // when %s comes earlier.
                localizedString = ReplaceFirst(localizedString, (numberPos < 0 || (stringPos >= 0 && stringPos < numberPos)) ? "%s" : "%d", "{" + argumentIndex + "}");
                argumentIndex++;
            }

            return localizedString;
        }
        #endregion

        #region static methods
        public static void DestroyLM()
        {
            // The next Instance access builds a fresh manager and scans the folder again.
            instance.Destroy(); //destroy the langMan before leaving the app
            instance = null;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Frees the module handles but keeps the Language references, so GetActiveLanguage still
        /// returns the last language afterwards.
        /// </summary>
        private void Destroy()
        {
            // The active handle is freed only when it differs from the default one, so a shared
            // module is freed exactly once, through the default branch below.
            if (activeLanguage.resInstance != IntPtr.Zero && activeLanguage.resInstance != defaultLanguage.resInstance)
            {
                CallFreeLibrary(activeLanguage.resInstance);
                activeLanguage.resInstance = IntPtr.Zero;
            }

            if (defaultLanguage.resInstance != IntPtr.Zero)
            {
                CallFreeLibrary(defaultLanguage.resInstance);
                defaultLanguage.resInstance = IntPtr.Zero;
            }
        }

        private void Initialize()
        {
            // A new list is built each time, so ReInit drops languages whose files were removed.
            this.languages = new System.Collections.Generic.List<Language>();
            LanguageInfo userLang = new LanguageInfo();
            StringBuilder buffer = new StringBuilder(MAX_BUFFER_SIZE);

            this.userLanguageId = GetUserLocaleID();

            try
            {
                // A missing folder throws here and is caught below, leaving an empty list and no
                // loaded module.
                foreach (string file in Directory.GetFiles(LocalizationManager.langFolder))
                {
                    this.hModule = LoadLangLib(file);

                    if (LoadString(hModule, 7000, buffer, MAX_BUFFER_SIZE) != 0)
                    {
                        // A string 7000 that is not hex throws FormatException, which ends the
                        // whole scan; languages listed before it stay.
                        uint lcid = uint.Parse(buffer.ToString(), System.Globalization.NumberStyles.HexNumber);
                        if (LoadString(hModule, 7001, buffer, MAX_BUFFER_SIZE) != 0) // langName
                        {
                            string langName = buffer.ToString();
                            LoadString(hModule, 7002, buffer, MAX_BUFFER_SIZE); //nativeName
                            string nativeName = buffer.ToString();
                            Language newLang = AddLanguageToList(lcid, langName, nativeName, file);

                            // The default language (0x409) always becomes the first active
                            // language. A saved or system language replaces it only after the
                            // scan.
                            if (lcid == LocalizationManager.DEFAULT_LANGUAGE_ID)
                            {
                                defaultLanguage.language = newLang;
                                defaultLanguage.resInstance = hModule;
                                activeLanguage.language = newLang;
                                activeLanguage.resInstance = hModule;
                                this.hModule = IntPtr.Zero;
                            }
                            else if (lcid == this.userLanguageId)
                            {
                                // Checked only for non-default libraries, so when the saved or
                                // system LCID is the default one, the default stays active.
                                userLang.language = newLang;
                                userLang.resInstance = hModule;
                                this.hModule = IntPtr.Zero;
                            }
                        }
                    }

                    // Every library that is neither the default nor the user language is freed at
                    // once; its path in LibName is enough to reload it.
                    if (this.hModule != IntPtr.Zero)
                    {
                        CallFreeLibrary(this.hModule);
                        this.hModule = IntPtr.Zero;
                    }
                }
            }
            catch (Exception)
            {
                // A library that threw (string 7000 not hex) is still loaded in hModule.
                if (this.hModule != IntPtr.Zero)
                {
                    CallFreeLibrary(this.hModule);
                    this.hModule = IntPtr.Zero;
                }
            }

            // The user language replaces the default only when its library was found and kept; a
            // zero LCID leaves the default active.
            if (this.userLanguageId != 0 && userLang.resInstance != IntPtr.Zero && userLang.language != null)
            {
                activeLanguage = userLang;
            }

            // True when at least one module is loaded, even if the folder held no default
            // language.
            _isInitialized = activeLanguage.resInstance != IntPtr.Zero || defaultLanguage.resInstance != IntPtr.Zero;
        }

        private uint GetUserLocaleID()
        {
            // A stored 0 means no saved choice, so the current thread culture's LCID is used. The
            // checked cast throws OverflowException for a negative stored value.
            int val = RegistryHelper.GetValue(RegistryHelper.VIEW_NAMESPACE, RegistryHelper.LANGUAGE, 0);

            uint res;

            if (val == 0)
            {
                res = GetSystemLocaleID();
            }
            else
            {
                res = checked((uint)val);
            }

            return res;
        }

        private uint GetSystemLocaleID()
        {
            return (uint)Thread.CurrentThread.CurrentCulture.LCID;
        }

        private Language AddLanguageToList(uint lcid, string langName, string nativeName, string libName)
        {
            Language loc = new Language();
            loc.LCID = lcid;
            loc.Name = langName;
            loc.NativeName = nativeName;
            loc.LibName = libName;
            this.languages.Add(loc);
            return loc;
        }

        private void CallFreeLibrary(IntPtr ptr)
        {
            try
            {
                // The BOOL result is not checked and exceptions are discarded, so callers always
                // go on to clear their handle.
                FreeLibrary(ptr);
            }
            catch (Exception) { }
        }

        private IntPtr LoadLangLib(string dllToLoad)
        {
            // LOAD_LIBRARY_AS_DATAFILE maps the file only for resource access, so none of its code
            // runs. A failed load yields IntPtr.Zero.
            return LoadLibraryEx(dllToLoad, IntPtr.Zero, LOAD_LIBRARY_AS_DATAFILE);
        }

        private static string ReplaceFirst(string text, string search, string replace)
        {
            // Only the first match is replaced: ReplaceFirst("%d of %d", "%d", "{0}") gives "{0}
            // of %d".
            int index = text.IndexOf(search);
            if (index < 0)
            {
                return text;
            }
            return text.Substring(0, index) + replace + text.Substring(index + search.Length);
        }
        #endregion

        #region support classes
        /// <summary>
        /// Pairs a Language with the module handle its strings are read from; a zero handle means
        /// nothing is loaded.
        /// </summary>
        class LanguageInfo
        {
            public LanguageInfo()
            {
            }

            public override string ToString()
            {
                return this.language.Name + " {" + this.resInstance.ToString() + "}";
            }

            public Language language { get; set; }
            public IntPtr resInstance { get; set; }
        }

        
        #endregion
    }
}
