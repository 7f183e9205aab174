using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Threading;
using DrameVel.Cof.FrameworkExt.Properties;
using DrameVel.Cof.Interfaces.Localisation;
using Microsoft.Win32.SafeHandles;
using MessageBox = System.Windows.MessageBox;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for BusyOverlay.xaml	
    /// Verwendung: Zur Anzeige von "Please wait" vor dem Rendern von komplexen Dokumenten z.B. AgileReporting
    /// </summary>
    public partial class BusyOverlay : IDisposable
    {
        /// <summary>
        /// Allows only one overlay per process; the static instance is checked without the lock
        /// first and again inside it.
        /// </summary>
        private static readonly object _lockObject = new object();

        private static volatile BusyOverlay _instance;

        private BusyOverlay(IntPtr owner, string busyText = null)
            : this(busyText)
        {
            if (owner == IntPtr.Zero)
            {
                return;
            }

            // The native owner can only be set once the window handle exists, so it is set on
            // Loaded.
            Loaded += (s, e) =>
            {
                var owningWindowWrapper = new WindowInteropHelper(this);
                owningWindowWrapper.EnsureHandle();

                owningWindowWrapper.Owner = owner;
            };

            OwnerHandle = owner;
        }

        private BusyOverlay(string busyText = null, Window owner = null)
        {
            InitializeComponent();

            // Falls back to a localized default text when none is given.
            BusyText = busyText ?? LocalisationGlobals.CofTexts.GetLocalizedText("msg.PleaseWaitLoading", "Please wait. Loading...");
            BusyAnimation.Image = Properties.Resources.BusyDots;

            if (owner != null)
            {
                Owner = owner;
                OwnerHandle = new WindowInteropHelper(owner).Handle;
            }
        }

        public static BusyOverlay Instance => _instance;

        public IntPtr OwnerHandle
        {
            get;
        }

        public string BusyText
        {
            get;
        }

        public static BusyOverlay Show(DependencyObject depObject, string busyText = null)
        {
            if (_instance != null || depObject == null)
            {
                return null;
            }

            var window = Window.GetWindow(depObject);

            if (window == null)
            {
                return null;
            }

            lock (_lockObject)
            {
                if (_instance != null)
                {
                    return null;
                }

                var overlay = new BusyOverlay(busyText, window);
                _instance = overlay;
                overlay.Show();

                return overlay;
            }
        }

        /// <summary>
        /// Erzeugt eine BusyOverlay-Instanz und zeigt sie an.
        /// </summary>
        /// <param name="control">Optionaler Owner-Handle (Default: null).</param>
        /// <param name="busyText">Optionaler Text (Default: null).</param>
        /// <returns>
        /// Gibt die erzeugte BusyOverlay-Instanz oder null zurück, wenn die Instanz bereits existiert oder control == null
        /// </returns>
        public static BusyOverlay Show(Control control, string busyText = null)
        {
            if (_instance != null || control == null)
            {
                return null;
            }

            Form owner;

            lock (_lockObject)
            {
                try
                {
                    owner = control as Form;

                    var maxTry = 1000;

                    // Walks up to 999 parents looking for the enclosing Form; a control with no
                    // Form ancestor returns null.
                    while ((maxTry -= 1) > 0 && owner == null)
                    {
                        control = control?.Parent;
                        owner = control as Form;
                    }

                    if (owner == null)
                    {
                        return null;
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return Show(owner, busyText);
        }

        /// <summary>
        /// Erzeugt eine BusyOverlay-Instanz und zeigt sie an.
        /// </summary>
        /// <param name="owner">Optionaler Owner-Handle (Default: null).</param>
        /// <param name="busyText">Optionaler Text (Default: null).</param>
        /// <returns>
        /// Gibt die erzeugte BusyOverlay-Instanz oder null zurück, wenn die Instanz bereits existiert oder owner == null
        /// </returns>
        public static BusyOverlay Show(Form owner, string busyText = null)
        {
            // Reading Handle can create the Form's native window if it does not exist yet.
            if (owner == null || owner.Handle == IntPtr.Zero)
            {
                return null;
            }

            try
            {
                lock (_lockObject)
                {
                    if (_instance != null)
                    {
                        return null;
                    }

                    var overlay = new BusyOverlay(owner.Handle, busyText);
                    // The instance is registered before Show, so a re-entrant call during showing
                    // is refused.
                    _instance = overlay;

                    // Wenn wir hier nicht das Handle vom Owner nehmen, dann wird ein Handle für Application.Current.Dispatcher genommen, obwohl ein anderes Handle verwendet wird.
                    // Beispiel: Modal vom AO ausgeloest mit string Parameter (mit SendKey..) bringt "BusyText will be disposed immediately" hervor und daher wird die Anzeige 2 mal gestartet.
                    GetDispatcher(overlay).Invoke(overlay.Show, DispatcherPriority.Send);
                    
                    return overlay;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get the dispatcher to use
        /// </summary>
        /// <returns>Dispatcher</returns>
        private static Dispatcher GetDispatcher(BusyOverlay window)
        {
            // A DispatcherObject always has a dispatcher, so the fallbacks do not take effect.
            return window.Dispatcher ?? System.Windows.Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
        }

        /// <summary>
        /// Schlieẞt die register BusyOverlay-Instanz und gibt die Resourcen wieder frei.
        /// </summary>
        public void Dispose()
        {
            try
            {
                var dispatcher = Dispatcher ?? System.Windows.Application.Current.Dispatcher;
                if (dispatcher == null)
                {
                    return;
                }

                dispatcher.Invoke(Close);
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                // The singleton slot is released even if closing fails, so a new overlay can be
                // shown afterward.
                _instance = null;
            }
        }
    }
}
