using System;
using System.Configuration;
using System.Globalization;

namespace MiniFramework.Gui
{
    /// <summary>
    /// A running program, as the about box describes it.
    /// </summary>
    public interface IApplication
    {
        string ProductName { get; }

        Version ProductVersion { get; }
    }

    /// <summary>
    /// A program with a user interface, a culture and settings of its own.
    /// </summary>
    public interface IGuiApplication : IApplication
    {
        CultureInfo Culture { get; set; }

        ApplicationSettingsBase Settings { get; }

        /// <summary>
        /// Saves the settings and starts the program again.
        /// </summary>
        void Restart();
    }

    public interface IControl
    {
        bool Enabled { get; set; }

        int Height { get; }

        string Name { get; set; }

        bool UseWaitCursor { get; set; }

        bool Visible { get; set; }

        int Width { get; }

        void BringToFront();

        void Hide();

        void Show();
    }

    public interface IWindow : IControl, IDisposable
    {
        string Title { get; set; }

        void Activate();

        void Close();
    }

    /// <summary>
    /// The actions that every program offers, each with its localized text and icon.
    /// </summary>
    public enum StandardAction
    {
        Cancel,
        Close,
        Help,
        New,
        Ok,
        Properties,
        Refresh,
        Search
    }

    /// <summary>
    /// An entry of a list control, shown by its text.
    /// </summary>
    public class ListControlItem
    {
        public ListControlItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
