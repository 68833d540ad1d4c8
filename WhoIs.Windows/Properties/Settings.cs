/*
 * Holds the program's settings: the culture is a user-scoped setting kept by the settings
 * provider, while the supported languages and the web site are read from the application
 * configuration on each access.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;

namespace WhoIs.Windows.Properties
{
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        public CultureInfo Culture
        {
            // The as cast gives null when nothing is stored, which App reads as keeping the
            // system's culture.
            get { return this["Culture"] as CultureInfo; }
            set { this["Culture"] = value; }
        }

        public IList<string> SupportedLanguages
        {
            // Comma-separated, with no spaces: the names are not trimmed.
            get { return ConfigurationManager.AppSettings["SupportedLanguages"].Split(','); }
        }

        public Uri WebSite { get { return new Uri(ConfigurationManager.AppSettings["WebSite"]); } }
    }
}
