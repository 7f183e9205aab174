using System;
using System.Collections.Generic;
using System.Drawing;
using DrameVel.Cof.Interfaces.Office;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig
{
    /// <summary>
    /// Base for classes that build Office custom UI; it keeps every created control per command key
    /// so a later update pass can refresh state and language.
    /// </summary>
    public abstract class OfficeUiConfigurator
    {
        #region Inner Types

        #endregion

        #region Fields

        /// <summary>
        /// This dictionary contains all Ribbon Entries that have been added to the custom
        /// backstage. It is used to be updated by the CustomUiUpdateService.
        /// </summary>
        protected Dictionary<string, List<RibbonEntry>> mControls;

        /// <summary>
        /// This service is retrieved when the UiConfigurator object is created. It is used
        /// to get information about the language of the COF object model and to register
        /// backstage objects for language updates.
        /// </summary>
        protected CustomUiLanguageUpdateService mCustomUiLanguageUpdateService;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iCustomUiLanguageUpdateService">Service instance used to get software object
        /// model language.</param>
        public OfficeUiConfigurator(CustomUiLanguageUpdateService iCustomUiLanguageUpdateService)
        {
            mCustomUiLanguageUpdateService = iCustomUiLanguageUpdateService;
            // One list per key, because several controls can share one command key, for example a
            // menu group plus its twenty item buttons.
            mControls = new Dictionary<string, List<RibbonEntry>>();
        }

        #endregion

        #region Non-Public Methods

        /// <summary>
        /// Returns an Image object from the CoSharedImageList for the given image name and size.
        /// </summary>
        /// <param name="iImageName">Name of the image for which the Image is requested.</param>
        /// <param name="iImageSize>">Size of the image that is requested.</param>
        /// <returns>An Image object of the CoSharedImageList for the given name and size.</returns>
        protected Image GetImage(string iImageName, CoSharedImageList.ImageSizesEnum iImageSize)
        {
            // The Office version is read on each call, so LoaderGlobals.CofApplication must
            // already be set when images are requested.
            OfficeVersionEnum OfficeVersion = LoaderGlobals.CofApplication.OfficeVersion;

            Image image = null;

            // if office version >= 15
            if ((int)OfficeVersion >= 15)
            {
                // The IsDefined check is needed because Enum.TryParse also accepts numeric strings
                // such as "7" that match no named member; the name match ignores case.
                if (Enum.TryParse(iImageName, true, out CoSharedImageList.Ribbon_2013Enum image2013Name) &&
                    Enum.IsDefined(typeof(CoSharedImageList.Ribbon_2013Enum), image2013Name))
                {
                    image = CoSharedImageList.GetImage(image2013Name, iImageSize);
                }
            }

            // Falls back to the older image set when the Office version is below 15 or the name
            // has no 2013-style image; the result stays null if neither set has the name.
            if (image == null)
            {
                if (Enum.TryParse(iImageName, true, out CoSharedImageList.RibbonEnum imageName) &&
                    Enum.IsDefined(typeof(CoSharedImageList.RibbonEnum), imageName))
                {
                    image = CoSharedImageList.GetImage(imageName, iImageSize);
                }
            }

            return image;
        }

        /// <summary>
        /// Adds the given entry to the dictionary of core controls that will be updated
        /// e.g. when the system language is changed.
        /// </summary>
        protected void AddControlToDictionary(string iKey, RibbonEntry iEntry)
        {
            // Repeated keys append to the existing list, so adding the same entry twice stores it
            // twice.
            if (!mControls.ContainsKey(iKey))
            {
                mControls.Add(iKey, new List<RibbonEntry>());
            }

            mControls[iKey].Add(iEntry);
        }

        #endregion
    }
}
