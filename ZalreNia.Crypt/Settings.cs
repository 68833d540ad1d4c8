/*
 * Holds the application's configuration: the culture is a per-user setting saved through
 * ApplicationSettingsBase, while the links, license and language list are read from the app config
 * on every access.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Configuration;
using MiniFramework;
using MiniFramework.Reflection;
using MiniFramework.Text;

namespace ZalreNia.Crypt
{
    public sealed class Settings : ApplicationSettingsBase
    {
        public Settings() { }

        [UserScopedSetting]
        public CultureInfo Culture
        {
            get { return this["Culture"] as CultureInfo; }
            set { this["Culture"] = value; }
        }

        public string Authors { get { return "Jane Doe <contact@author.example>"; } }

        public Uri BugTracker
        {
            // The bug tracker value is resolved relative to WebSite, so a relative path ends up
            // under the site's address.
            get { return new Uri(WebSite, ConfigurationManager.AppSettings["BugTracker"]); }
        }

        public License License
        {
            // The config value names a property of Licenses whose value is returned; a value that
            // is not a License gives null.
            get { return Reflector.GetPropertyValue(typeof(Licenses), ConfigurationManager.AppSettings["License"]) as License; }
        }

        public IList<string> SupportedLanguages
        {
            // Items are not trimmed, so "en, de" yields "en" and " de".
            get { return ConfigurationManager.AppSettings["SupportedLanguages"].Split(','); }
        }

        public Uri WebSite { get { return new Uri(ConfigurationManager.AppSettings["WebSite"]); } }
    }
}
