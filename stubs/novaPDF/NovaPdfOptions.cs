// Stand-in for the novaPDF printer driver's interop library Interop.novapiLib and its Globals.NovaOptions
// (a printer driver, a device that cannot be had here): it keeps the profiles and profile options set on it.
// It checks no licence key and makes none.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Interop.novapiLib
{
    /// <summary>
    /// Printer profiles and their options are kept in memory, keyed by profile name and public
    /// flag, with no printer driver behind them.
    /// </summary>
    public interface INovaPdfOptions
    {
        void Initialize(string printerName, string registeredName, string licenseKey, string applicationName);
        void RegisterLicenseKey(string registeredName, string licenseKey, string applicationName);
        void AddNovaPrinter2(string printerName);
        void DeleteNovaPrinter2(string printerName, int flags);
        void StartUpdateProfiles();
        void EndUpdateProfiles();
        void GetActiveProfile(out string profileName, out int isPublic);
        void SetActiveProfile(string profileName, int isPublic);
        void AddProfile(string profileName, int isPublic);
        void CopyProfile(string sourceProfileName, string newProfileName, int isPublic);
        void DeleteProfile(string profileName, int isPublic);
        void SetOptionLong2(string option, int value, string profileName, int isPublic);
        void SetOptionString2(string option, string value, string profileName, int isPublic);
    }

    public class NovaPdfOptions : INovaPdfOptions
    {
        /// <summary>The error code of a profile that exists already.</summary>
        public const uint NV_PROFILE_EXISTS = 0xD5DA0006;

        private readonly Dictionary<string, Dictionary<string, object>> _profiles = new Dictionary<string, Dictionary<string, object>>();
        private string _activeProfile = "";
        private int _activePublic;

        /// <summary>
        /// Ignores all its arguments here, unlike the driver's library, where the printer name
        /// picks the printer whose profiles the later calls change.
        /// </summary>
        public void Initialize(string printerName, string registeredName, string licenseKey, string applicationName)
        {
        }

        public void RegisterLicenseKey(string registeredName, string licenseKey, string applicationName)
        {
        }

        /// <summary>
        /// Installs no printer, unlike the driver's library, which adds a printer of that name;
        /// DeleteNovaPrinter2 below likewise removes none.
        /// </summary>
        public void AddNovaPrinter2(string printerName)
        {
        }

        public void DeleteNovaPrinter2(string printerName, int flags)
        {
        }

        /// <summary>Changes apply at once; the bracket has nothing to collect.</summary>
        public void StartUpdateProfiles() { }

        public void EndUpdateProfiles() { }

        public void GetActiveProfile(out string profileName, out int isPublic)
        {
            profileName = _activeProfile;
            isPublic = _activePublic;
        }

        public void SetActiveProfile(string profileName, int isPublic)
        {
            Profile(profileName, isPublic);
            _activeProfile = profileName;
            _activePublic = isPublic;
        }

        public void AddProfile(string profileName, int isPublic)
        {
            NewProfile(profileName, isPublic, new Dictionary<string, object>());
        }

        public void CopyProfile(string sourceProfileName, string newProfileName, int isPublic)
        {
            var source = Profile(sourceProfileName, _activeProfile == sourceProfileName ? _activePublic : isPublic);
            NewProfile(newProfileName, isPublic, new Dictionary<string, object>(source));
        }

        public void DeleteProfile(string profileName, int isPublic)
        {
            Profile(profileName, isPublic);
            _profiles.Remove(Key(profileName, isPublic));
        }

        public void SetOptionLong2(string option, int value, string profileName, int isPublic)
        {
            Profile(profileName, isPublic)[option] = value;
        }

        public void SetOptionString2(string option, string value, string profileName, int isPublic)
        {
            Profile(profileName, isPublic)[option] = value;
        }

        private static string Key(string profileName, int isPublic) { return isPublic + ":" + profileName; }

        private void NewProfile(string profileName, int isPublic, Dictionary<string, object> options)
        {
            if (_profiles.ContainsKey(Key(profileName, isPublic)))
            {
                throw new COMException("The profile " + profileName + " exists already.", unchecked((int)NV_PROFILE_EXISTS));
            }
            _profiles.Add(Key(profileName, isPublic), options);
        }

        private Dictionary<string, object> Profile(string profileName, int isPublic)
        {
            Dictionary<string, object> options;
            if (!_profiles.TryGetValue(Key(profileName, isPublic), out options))
            {
                throw new ArgumentException("There is no profile " + profileName + ".");
            }
            return options;
        }
    }
}

namespace Globals
{
    /// <summary>The names of the profile options and the values set on them.</summary>
    public static class NovaOptions
    {
        public const string NOVAPDF_SAVE_DESTINATION = "NOVAPDF_SAVE_DESTINATION";
        public const string NOVAPDF_SAVE_PROMPT = "NOVAPDF_SAVE_PROMPT";
        public const string NOVAPDF_SAVE_FOLDER = "NOVAPDF_SAVE_FOLDER";
        public const string NOVAPDF_SAVE_FILE = "NOVAPDF_SAVE_FILE";
        public const string NOVAPDF_SAVE_CONFLICT_STRATEGY = "NOVAPDF_SAVE_CONFLICT_STRATEGY";
        public const string NOVAPDF_ACTION_OPEN_DOCUMENT = "NOVAPDF_ACTION_OPEN_DOCUMENT";
        public const string NOVAPDF_INFO_TITLE = "NOVAPDF_INFO_TITLE";
        public const string NOVAPDF_INFO_AUTHOR = "NOVAPDF_INFO_AUTHOR";
        public const string NOVAPDF_INFO_PAGE_LAYOUT = "NOVAPDF_INFO_PAGE_LAYOUT";
        public const string NOVAPDF_INFO_PAGE_MODE = "NOVAPDF_INFO_PAGE_MODE";
        public const string NOVAPDF_INFO_PAGE_NUMBER = "NOVAPDF_INFO_PAGE_NUMBER";
        public const string NOVAPDF_INFO_PAGE_MAGN_TYPE = "NOVAPDF_INFO_PAGE_MAGN_TYPE";
        public const string NOVAPDF_INFO_PAGE_MAGN_PERCENT = "NOVAPDF_INFO_PAGE_MAGN_PERCENT";
        public const string NOVAPDF_EMBED_ALL_FONTS = "NOVAPDF_EMBED_ALL_FONTS";
        public const string NOVAPDF_EMBED_FONT_SUBSET = "NOVAPDF_EMBED_FONT_SUBSET";
        public const string NOVAPDF_FORCE_EMBED = "NOVAPDF_FORCE_EMBED";

        public const int FILE_CONFLICT_STRATEGY_OVERWRITE = 1;
        public const int PAGE_LAY_CONTINOUS = 1;
        public const int PAGE_MODE_OUTLINES = 1;
        public const int PAGE_MAGN_PERCENT = 1;
    }
}
