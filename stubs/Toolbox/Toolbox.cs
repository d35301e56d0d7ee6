// Stand-in for the host's Toolbox UI library, which is not in the repository. It holds only the
// members the parts use: the add-on base control, the dialog base window with its power events,
// and the visual tree walker.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;

namespace Toolbox
{
    /// <summary>
    /// Base of every add-on panel and format tab. An add-on raises SettingsUpdated after its
    /// settings changed; the tab that loaded it listens to refresh its sizes.
    /// </summary>
    public class AddonUserControl : UserControl
    {
        public event EventHandler SettingsUpdated;

        protected virtual void OnSettingsUpdated(EventArgs e)
        {
            EventHandler handler = SettingsUpdated;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>
    /// Base of the host's dialogs. While the dialog is open, a system suspend raises
    /// SystemSuspending on it and a resume raises SystemResuming.
    /// </summary>
    public class Dialog : Window
    {
        public static readonly RoutedEvent SystemSuspendingEvent = EventManager.RegisterRoutedEvent(
            "SystemSuspending", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Dialog));

        public static readonly RoutedEvent SystemResumingEvent = EventManager.RegisterRoutedEvent(
            "SystemResuming", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Dialog));

        public event RoutedEventHandler SystemSuspending
        {
            add { AddHandler(SystemSuspendingEvent, value); }
            remove { RemoveHandler(SystemSuspendingEvent, value); }
        }

        public event RoutedEventHandler SystemResuming
        {
            add { AddHandler(SystemResumingEvent, value); }
            remove { RemoveHandler(SystemResumingEvent, value); }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            SystemEvents.PowerModeChanged += OnPowerModeChanged;
        }

        protected override void OnClosed(EventArgs e)
        {
            SystemEvents.PowerModeChanged -= OnPowerModeChanged;
            base.OnClosed(e);
        }

        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            RoutedEvent routedEvent;
            if (e.Mode == PowerModes.Suspend)
                routedEvent = SystemSuspendingEvent;
            else if (e.Mode == PowerModes.Resume)
                routedEvent = SystemResumingEvent;
            else
                return;
            // SystemEvents calls on its own thread; the handlers touch the dialog's controls.
            Dispatcher.BeginInvoke(new Action(() => RaiseEvent(new RoutedEventArgs(routedEvent, this))));
        }
    }

    public static class VisualTreeWalker
    {
        /// <summary>
        /// Walks up from the element's parent and returns the nearest ancestor of type T; the
        /// element itself never counts. A null element, or none found, gives null.
        /// </summary>
        public static T FindVisualParent<T>(DependencyObject element) where T : DependencyObject
        {
            if (element == null)
                return null;
            DependencyObject parent = VisualTreeHelper.GetParent(element);
            while (parent != null && !(parent is T))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }
            return (T)parent;
        }
    }
}
