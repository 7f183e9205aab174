using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;

using System.Xml.Serialization;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines ribbon control image property.
    /// </summary>
    [OnTheFly(CustomUi.CustomUINameSpace.Ribbon)]
    public class ImageProperty : Property
    {
        /// <summary>
        /// Used by UI Editor. Holds image identifiers changed after profile load.
        /// </summary>
        internal static readonly IList<string> ChangedImageIdsCache = new List<string>();
        /// <summary>
        /// The image id this instance held before its first change; while it is set, that id is
        /// listed in ChangedImageIdsCache.
        /// </summary>
        string _originalId;

        /// <summary>
        /// Defines a new instance of <see cref="ImageProperty"/> class.
        /// </summary>
        public ImageProperty()
        {
            base.Type = PropertyType.Image;
            base.Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Image", "Image");
        }

        /// <inheritdoc />
        public override object Value
        {
            get => base.Value;
            set
            {
                // Reset original image id if it is no longer in the cache list
                if(!string.IsNullOrEmpty(_originalId) && !ChangedImageIdsCache.Contains(_originalId))
                {
                    _originalId = null;
                }

                // Only the first overwrite of a non-blank id is recorded; later changes keep the
                // first original.
                if(base.Value is string oldValue &&
                    !string.IsNullOrWhiteSpace(oldValue) &&
                    string.IsNullOrEmpty(_originalId))
                {
                    // Original id .. the first time overwritten value
                    _originalId = oldValue;

                    // The shared list may hold duplicates when several elements change the same
                    // id; GetChangedImageIds removes them.
                    ChangedImageIdsCache.Add(_originalId);
                }
                else if((value is string newValue) &&
                    !string.IsNullOrEmpty(_originalId) &&
                    string.Equals(newValue, _originalId))
                {
                    // Image id set back to the original one, remove from cache
                    ChangedImageIdsCache.Remove(_originalId);

                    // reset original image id cache
                    _originalId = null;
                }

                // The value is always stored, whatever the tracking above decided.
                base.Value = value;
            }
        }

        /// <summary>
        /// Used by UI Editor.
        /// </summary>
        /// <param name="clearCache">If set to true, cache itself will be cleared</param>
        public static IList<string> GetChangedImageIds(bool clearCache = true)
        {
            // The copy is taken before clearing, so the caller keeps the result.
            var result = ChangedImageIdsCache.Distinct().ToList();

            if(clearCache)
            {
                ChangedImageIdsCache.Clear();
            }

            return result;
        }

        internal void CreateUniqueImageId(Interfaces.ICofElement element)
        {
            var parentId = element.Id;
            var filePath = Value as string;

            // Strips the folder and extension, so a path such as "C:\img\logo.png" gives "logo".
            var fileName = System.IO.Path.GetFileNameWithoutExtension(filePath);
            // Runs through the Value setter, so the old path is recorded in the changed-ids list.
            Value = IdManager.GetImageId(fileName, parentId);
        }

    }
}
