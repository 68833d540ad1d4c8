using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using MiniFramework.Globalization;

namespace MiniFramework.Windows.Controls
{
    /// <summary>
    /// A menu of the cultures offered to the user, the selected one checked.
    /// </summary>
    public class CultureMenuItem : MenuItem
    {
        public static readonly DependencyProperty SelectedCultureProperty = DependencyProperty.Register(
            "SelectedCulture", typeof(CultureInfo), typeof(CultureMenuItem),
            new PropertyMetadata(null, (d, e) => ((CultureMenuItem)d).OnSelectedCultureChanged(e)));

        /// <summary>
        /// The texts are looked up under CultureSelector's type, so this menu shows the same
        /// translated header.
        /// </summary>
        private static readonly Catalog catalog = new Catalog(typeof(CultureSelector));

        public CultureMenuItem()
        {
            Cultures = new CultureCollection();
            // The catalogue marks access keys with '&', as in Windows Forms; WPF marks them with
            // '_'.
            Header = catalog.GetString("$this.Text").Replace('&', '_');
            // A placeholder, so that the submenu can open; it is filled at each opening.
            Items.Add(new Separator());
            // Rebuilt at each opening, so changes to Cultures or SelectedCulture since the last
            // opening are shown.
            SubmenuOpened += (sender, e) =>
            {
                // Also removes the placeholder separator.
                Items.Clear();
                foreach (var item in CreateItems())
                    Items.Add(item);
            };
        }

        public CultureCollection Cultures { get; private set; }

        public CultureInfo SelectedCulture
        {
            get { return (CultureInfo)GetValue(SelectedCultureProperty); }
            set { SetValue(SelectedCultureProperty, value); }
        }

        /// <summary>
        /// Occurs when another culture is selected.
        /// </summary>
        public event DependencyPropertyChangedEventHandler SelectedCultureChanged;

        /// <summary>
        /// A toolbar button that drops the same list of cultures down.
        /// </summary>
        public ButtonBase ToCultureButton()
        {
            // The header is copied once; a later change of the menu's header does not reach the
            // button.
            var button = new Button { Content = Header };
            button.Click += (sender, e) =>
            {
                // New items at each click, because a WPF element can sit in only one menu at a
                // time.
                var menu = new ContextMenu { PlacementTarget = button, Placement = PlacementMode.Bottom };
                foreach (var item in CreateItems())
                    menu.Items.Add(item);
                menu.IsOpen = true;
            };
            return button;
        }

        protected virtual void OnSelectedCultureChanged(DependencyPropertyChangedEventArgs e)
        {
            var handler = SelectedCultureChanged;
            if (handler != null) handler(this, e);
        }

        private IEnumerable<MenuItem> CreateItems()
        {
            // Sorted by the name shown, and capitalised, because some native names begin in lower
            // case.
            foreach (var culture in Cultures.OrderBy(x => x.NativeName))
            {
                // Compared by Equals, so an equal culture from another instance is still checked.
                var item = new MenuItem { Header = culture.NativeName.Capitalize(), IsChecked = culture.Equals(SelectedCulture) };
                // Each foreach pass has its own variable in C# 5 and later, so every item sets its
                // own culture.
                item.Click += (sender, e) => SelectedCulture = culture;
                yield return item;
            }
        }
    }
}
