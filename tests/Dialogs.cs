/*
 * Test helpers for modal dialogs. OnShown waits on the Windows Forms Idle event for a visible
 * dialog of a type and hands it to an action. Idle also fires inside a modal dialog's own loop, so
 * the action runs while the showing code is still blocked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MiniFramework.Gui;
using MiniFramework.Windows.Gui;

namespace Tests
{
    internal static class Dialogs
    {
        /// <summary>
        /// Hands the next modal dialog of that type to the action once it shows.
        /// </summary>
        public static void OnShown<T>(Action<T> action) where T : Form
        {
            // Declared before it is assigned, so the lambda can unsubscribe itself.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var dialog = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (dialog == null) return;
                System.Windows.Forms.Application.Idle -= idle;
                action(dialog);
            };
            System.Windows.Forms.Application.Idle += idle;
        }

        public static void Click(MessageDialog dialog, StandardAction action)
        {
            var text = new MiniFramework.Windows.Gui.Action(action).Text;
            // Single throws unless exactly one button shows that action's text.
            dialog.Controls.Find("ButtonsLayout", true)[0].Controls.OfType<Button>().Single(x => x.Text == text).PerformClick();
        }
    }
}
