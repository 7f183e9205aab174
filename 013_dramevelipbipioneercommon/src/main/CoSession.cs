/*
 * Holds shared services for the common layer: a settable static instance, helpers created lazily
 * on first access, and configuration values that are read once and cached. Derived sessions
 * customise it through virtual factory methods and helpers, which the lazy accessors call on first
 * use. PreferredDocumentStorage reads PreferredPlatform, so reading it also initialises the
 * platform value. The DPI and the preference values are computed on the first read and reused for
 * the life of the object, so later configuration changes do not reach an existing session.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.common.main
{
    /// <summary>
    /// Object that represents a kind of <see cref="CoSession"/> in the 
    /// common part of PIONEER.
    /// </summary>
    public class CoSession : ICommonSession
    {
        #region member variables
        protected CoMessenger _messenger;
        protected ICoExceptionHelper _exceptionHelper;
        protected CoCommandManager _commandManager;
        protected CoPropertyHelper _propertyHelper;
        private PlatformTypes _preferredPlatform;
        private bool _initializedPreferredPlatform = false;
        private CommentStorage _preferredDocumentStorage;
        private bool _initializedPreferredDocumentStorage = false;
        /// <summary>
        /// Zero marks the DPI as not yet determined; the DPI getter replaces it with a detected or
        /// default value on first read.
        /// </summary>
        private int _dpi = 0;
        /// <summary>
        /// Backing store for Instance, shared by every CoSession object; the constructor does not
        /// set it.
        /// </summary>
        protected static CoSession _instance;
        #endregion

        #region Properties
        public bool DisplayMessengerDialog { get; set; } = true;
        #endregion

        #region con- and destructors
        public CoSession() { }

        # endregion

        #region Singleton
        /// <summary>
        /// Returns whatever was last assigned, possibly null; nothing here creates an instance on
        /// demand, which is why the logging mapper falls back to a new CoSession.
        /// </summary>
        public static CoSession Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Although this is an instance method, it clears the static Instance shared by all
        /// sessions, not anything on this object.
        /// </summary>
        public void Reset()
        {
            _instance = null;
        }
        #endregion Singleton

        #region SapLogonIniHelper
        public ILandscapeInfoProvider SapLogonIniHelper
        {
            get
            {
                // On first read this falls back to the shared CoSapLogonIniHelper instance, unless
                // the setter has already supplied another provider.
                return _sapLogonIniHelper ??
                       (_sapLogonIniHelper = CoSapLogonIniHelper.Instance);
            }
            set { _sapLogonIniHelper = value; }
        }
        #endregion SapLogonIniHelper

        #region CoMessenger
        public CoMessenger Messenger
        {
            get
            {
                // Created on first access through the virtual GetMessengerInternal, so a derived
                // session decides the concrete messenger type.
                return _messenger ?? (_messenger = GetMessengerInternal()); 
            }
        }
        #endregion

        #region CoExceptionHelper
        public ICoExceptionHelper ExceptionHelper
        {
            get 
            { 
                return _exceptionHelper ?? (_exceptionHelper = GetExceptionHelperInternal()); 
            }
        }
        #endregion CoExceptionHelper
        
        #region CoCommandManager
        /// <summary>
        /// Unlike the neighbouring accessors this creates nothing; it returns the protected field
        /// as it stands, so it stays null until a derived class assigns it.
        /// </summary>
        public CoCommandManager CommandManager
        {
            get
            {
                return _commandManager;
            }
        }
        #endregion CoMessenger

        #region CoPropertyHelper
        public CoPropertyHelper PropertyHelper
        {
            get
            {
                return _propertyHelper ?? (_propertyHelper = new CoPropertyHelper());
            }
        }
        #endregion CoPropertyHelper

        # region Helper variables
        public int CallBackCount { get; set; }
        public XmlNamespaceManager XmlNamespaceManager { get; set; }
        /// <summary>
        /// Fixed value "xl" that derived sessions may override.
        /// </summary>
        public virtual string XmlNamespace
        {
            get{ return "xl"; }
        }
        private ILandscapeInfoProvider _sapLogonIniHelper;

        public PlatformTypes PreferredPlatform
        {
            get
            {
                // A separate flag records initialisation because any enum value, including the
                // default, may be a real setting; the value is read and logged only once.
                if (!this._initializedPreferredPlatform)
                {
                    this._preferredPlatform = 
                        (PlatformTypes)DataSourceConfiguration.Instance.PreferredPlatform.Value;

                    CoLogger.Write("Preferred Platform: " + this._preferredPlatform, 
                        CoLogger.Severity.Information);
                    
                    this._initializedPreferredPlatform = true;
                }

                return this._preferredPlatform;
            }
        }

        public CommentStorage PreferredDocumentStorage
        {
            get
            {
                if (this._initializedPreferredDocumentStorage)
                {
                    return this._preferredDocumentStorage;
                }
             
                // The configured value is cast straight to CommentStorage and then adjusted for
                // the preferred platform.
                CommentStorage convertedStorage = 
                    (CommentStorage)DocumentConfiguration.Instance.PreferredDocumentStorage.Value;
                
                // For both SAC and BW a BIP storage is downgraded to None, e.g. BIP configured
                // with BW preferred yields None, while any other platform keeps BIP.
                if (this.PreferredPlatform == PlatformTypes.SAC)
                {
                    if (convertedStorage == CommentStorage.BIP)
                    {
                        convertedStorage = CommentStorage.None;
                    }
                }
                else if (this.PreferredPlatform == PlatformTypes.BW)
                {
                    if (convertedStorage == CommentStorage.BIP)
                    {
                        convertedStorage = CommentStorage.None;
                    }
                }

                this._preferredDocumentStorage = convertedStorage;

                CoLogger.Write(
                    $"Preferred Comment Storage: {this._preferredDocumentStorage}", 
                    CoLogger.Severity.Information);
                
                // Set after logging, so the conversion and the log entry happen once per session
                // object.
                this._initializedPreferredDocumentStorage = true;

                return _preferredDocumentStorage;
            }
        }

        public int DPI
        {
            get
            {
                if (this._dpi != 0)
                {
                    return this._dpi;
                }
                
                try
                {
                    // A temporary control supplies a Graphics object for reading the screen's
                    // horizontal DPI; any exception here falls through to the catch and the 96
                    // default.
                    Control tmpControl = new Control();
                    var tmpGraphics = tmpControl.CreateGraphics();

                    // Only the common 100%, 125% and 150% values 96, 120 and 144 are accepted; any
                    // other reading, such as 192, becomes 96 without a log entry.
                    if (tmpGraphics.DpiX == 96 || tmpGraphics.DpiX == 120 || tmpGraphics.DpiX == 144)
                    {
                        // DpiX is a float, so it is turned into text and parsed back to an int;
                        // this works because only the whole values checked above reach here.
                        this._dpi = int.Parse(tmpGraphics.DpiX.ToString());
                        CoLogger.Write($"Detected DPI: {this._dpi}", CoLogger.Severity.Information);
                    }
                    else
                    {
                        this._dpi = 96;
                    }

                    tmpGraphics.Dispose();
                    tmpControl.Dispose();
                }
                catch (Exception e)
                {
                    CoLogger.Write("Couldn't determine DPI setting! Using standard value instead.",
                        e,
                        CoLogger.Severity.Information);
                    this._dpi = 96;
                }

                return this._dpi;
            }
        }

        #endregion

        #region Members

        public delegate void RedisplayNecessaryEventHandler(ICoModel modelApplication);

        public event RedisplayNecessaryEventHandler RedisplayNecessary;

        /// <summary>
        /// Tells subscribers that the display must be refreshed, passing the affected model or
        /// null; with no subscribers nothing happens.
        /// </summary>
        public virtual void RaiseRedisplayNecessary(ICoModel modelApplication = null)
        {
            RedisplayNecessary?.Invoke(modelApplication);
        }

        #endregion Members

        #region Virtual Helper functions
        public virtual void Init1()
        {
        }

        public virtual string GetApplicationFolder()
        {
            return CoSettingsService.getCodeBasePath();
        }

        public virtual ICoModelPasteable GetPasteable(string refKey, object semanticParent, Type typeInfo)
        {
            return null;
        }

        /// <summary>
        /// Forces CallBackCount to the wanted number, zero by default, and logs a correction only
        /// when the old count differed.
        /// </summary>
        public virtual void EnsureCallbackNr(int iWantedNumber = 0)
        {
            if (CallBackCount != iWantedNumber)
            {
                CoLogger.Write($"Callback was corrected from {CallBackCount} to {iWantedNumber}",
                    CoLogger.Severity.Information);
            }

            CallBackCount = iWantedNumber;
        }


        #endregion Virtual Helper functions

        #region protected functions

        /// <summary>
        /// Called once, by the Messenger getter; override to supply a specialised messenger, as
        /// GetExceptionHelperInternal does for ExceptionHelper.
        /// </summary>
        protected virtual CoMessenger GetMessengerInternal()
        {
            return new CoMessenger();
        }

        protected virtual ICoExceptionHelper GetExceptionHelperInternal()
        {
            return new CoExceptionHelper();
        }
        #endregion protected functions
    }
}
