using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace MiniFramework.Globalization
{
    /// <summary>
    /// The localized strings of one resource set of an assembly.
    /// </summary>
    public class Catalog
    {
        private readonly ResourceManager resources;

        public Catalog(string name, Assembly assembly)
        {
            resources = new ResourceManager(name, assembly);
        }

        /// <summary>
        /// The resource set named after the type, in the type's assembly.
        /// </summary>
        public Catalog(Type type) : this(type.FullName, type.Assembly)
        {
        }

        /// <summary>
        /// The string of that key in the current UI culture.
        /// </summary>
        public string GetString(string key)
        {
            return resources.GetString(key);
        }
    }

    public class CultureCollection : Collection<CultureInfo>
    {
        /// <summary>
        /// Adds the culture of that name and, when asked, the specific cultures of its language.
        /// </summary>
        public void AddLanguage(string name, bool includeSpecificCultures)
        {
            var culture = CultureInfo.GetCultureInfo(name);
            Add(culture);

            if (includeSpecificCultures)
            {
                foreach (var specific in CultureInfo.GetCultures(CultureTypes.SpecificCultures).Where(x => x.Parent.Equals(culture)))
                    Add(specific);
            }
        }
    }

    /// <summary>
    /// Holds the cultures offered to the user and the one chosen.
    /// </summary>
    public class CultureSelector
    {
        private CultureInfo selectedCulture;

        public CultureSelector()
        {
            Cultures = new CultureCollection();
        }

        public CultureCollection Cultures { get; private set; }

        public CultureInfo SelectedCulture
        {
            get { return selectedCulture; }
            set
            {
                // Only a real change is reported.
                if (Equals(selectedCulture, value)) return;

                selectedCulture = value;

                var handler = SelectedCultureChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedCultureChanged;
    }
}
