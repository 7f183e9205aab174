/*
 * Serves images and icons from five resource-backed WinForms ImageLists, one for each
 * ImageSizesEnum value. Each list is paired with a dictionary from numeric id to list index and
 * another from upper-case name to list index. The static constructor fills all fifteen fields
 * once, before any member runs, and no member writes them afterwards, so every lookup only reads
 * shared state. A request picks the map for its size, turns the id or name into an index, then
 * reads that index from the same size's list; unknown sizes, negative ids, empty names and missing
 * keys all give null. The enum overloads only cast to int and forward, and the icon methods wrap
 * the found Bitmap in a new Icon the caller owns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrameVel.Cof.Framework.Images
{
    /// <summary>
    /// Static, so all callers read the same five lists and ten maps; there is no per-caller state
    /// and nothing to create or dispose.
    /// </summary>
    public static class SharedImageList
    {
        #region fields

        /// <summary>
        /// Each size has three fields set together in the static constructor: the ImageList holding
        /// the pictures, a map from numeric image id to position in that list, and a map from
        /// upper-case name to position. The maps and list of one size must agree, because an index
        /// taken from a map is used on that list unchecked.
        /// </summary>
        private static ImageList m16x16ImageList = null;
        private static Dictionary<int, int> m16x16EnumMapping = null;
        private static Dictionary<string, int> m16x16NameMapping = null;

        /// <summary>
        /// The disabled 16x16 set has its own list and maps, so an id found here may be missing
        /// from the normal 16x16 maps or sit at another index there; nothing in the code links the
        /// two.
        /// </summary>
        private static ImageList m16x16_DisabledImageList = null;
        private static Dictionary<int, int> m16x16_DisabledEnumMapping = null;
        private static Dictionary<string, int> m16x16_DisabledNameMapping = null;

        private static ImageList m32x32ImageList = null;
        private static Dictionary<int, int> m32x32EnumMapping = null;
        private static Dictionary<string, int> m32x32NameMapping = null;

        /// <summary>
        /// The only non-square size: width 52, height 60, as set in the static constructor.
        /// </summary>
        private static ImageList m52x60ImageList = null;
        private static Dictionary<int, int> m52x60EnumMapping = null;
        private static Dictionary<string, int> m52x60NameMapping = null;

        private static ImageList m72x72ImageList = null;
        private static Dictionary<int, int> m72x72EnumMapping = null;
        private static Dictionary<string, int> m72x72NameMapping = null;

        #endregion

        #region ctors

        /// <summary>
        /// Runs once, on first use of the class, and builds the five sizes in the same three steps:
        /// a new list with size and 32-bit color depth, its images from a resource stream, then its
        /// id map and name map. Any exception here, such as an InvalidCastException when a resource
        /// holds another type, surfaces as TypeInitializationException, and the class stays
        /// unusable for the rest of the process.
        /// </summary>
        static SharedImageList()
        {
            // Each block uses its own resource keys for the image stream and both maps; copying a
            // block for a new size means changing all three keys and the Size together.
            m16x16ImageList = new ImageList();
            m16x16ImageList.ImageSize = new Size(16, 16);
            m16x16ImageList.ColorDepth = ColorDepth.Depth32Bit;
            // ImageStream is assigned after ImageSize and ColorDepth and loads the serialized
            // images from the resource; ResourceManager.GetObject returns null when no resource
            // has the key.
            m16x16ImageList.ImageStream = (ImageListStreamer)CoSharedImageListResource.ResourceManager.GetObject("ImageList16x16");
            // The maps are stored as serialized Dictionary objects in the same resources and cast
            // directly; if a key is missing the field stays null, and the first TryGetValue for
            // that size throws NullReferenceException.
            m16x16EnumMapping = (Dictionary<int, int>)CoSharedImageListResource.ResourceManager.GetObject("IndexMapping16x16");
            m16x16NameMapping = (Dictionary<string, int>)CoSharedImageListResource.ResourceManager.GetObject("NameMapping16x16");

            // Same steps as the 16x16 block, with keys ending in _Disabled.
            m16x16_DisabledImageList = new ImageList();
            m16x16_DisabledImageList.ImageSize = new Size(16, 16);
            m16x16_DisabledImageList.ColorDepth = ColorDepth.Depth32Bit;
            m16x16_DisabledImageList.ImageStream = (ImageListStreamer)CoSharedImageListResource.ResourceManager.GetObject("ImageList16x16_Disabled");
            m16x16_DisabledEnumMapping = (Dictionary<int, int>)CoSharedImageListResource.ResourceManager.GetObject("IndexMapping16x16_Disabled");
            m16x16_DisabledNameMapping = (Dictionary<string, int>)CoSharedImageListResource.ResourceManager.GetObject("NameMapping16x16_Disabled");

            m32x32ImageList = new ImageList();
            m32x32ImageList.ImageSize = new Size(32, 32);
            m32x32ImageList.ColorDepth = ColorDepth.Depth32Bit;
            m32x32ImageList.ImageStream = (ImageListStreamer)CoSharedImageListResource.ResourceManager.GetObject("ImageList32x32");
            m32x32EnumMapping = (Dictionary<int, int>)CoSharedImageListResource.ResourceManager.GetObject("IndexMapping32x32");
            m32x32NameMapping = (Dictionary<string, int>)CoSharedImageListResource.ResourceManager.GetObject("NameMapping32x32");

            // The only block whose Size has unequal width and height.
            m52x60ImageList = new ImageList();
            m52x60ImageList.ImageSize = new Size(52, 60);
            m52x60ImageList.ColorDepth = ColorDepth.Depth32Bit;
            m52x60ImageList.ImageStream = (ImageListStreamer)CoSharedImageListResource.ResourceManager.GetObject("ImageList52x60");
            m52x60EnumMapping = (Dictionary<int, int>)CoSharedImageListResource.ResourceManager.GetObject("IndexMapping52x60");
            m52x60NameMapping = (Dictionary<string, int>)CoSharedImageListResource.ResourceManager.GetObject("NameMapping52x60");

            m72x72ImageList = new ImageList();
            m72x72ImageList.ImageSize = new Size(72, 72);
            m72x72ImageList.ColorDepth = ColorDepth.Depth32Bit;
            m72x72ImageList.ImageStream = (ImageListStreamer)CoSharedImageListResource.ResourceManager.GetObject("ImageList72x72");
            m72x72EnumMapping = (Dictionary<int, int>)CoSharedImageListResource.ResourceManager.GetObject("IndexMapping72x72");
            m72x72NameMapping = (Dictionary<string, int>)CoSharedImageListResource.ResourceManager.GetObject("NameMapping72x72");
        }

        #endregion

        #region interface

        #region ImageLists

        /// <summary>
        /// Returns the requested ImageList.
        /// </summary>
        /// <param name="iSize">Size of the requested ImageList</param>
        /// <returns>Returns null if requested size is unknown</returns>
        public static ImageList GetImageList(ImageSizesEnum iSize)
        {
            // The shared instance itself is returned, not a copy, so a caller that adds, removes
            // or disposes images changes what every later GetImage or GetImageByName call for that
            // size sees.
            ImageList result = null;

            switch (iSize)
            {
                case ImageSizesEnum.Image16x16:
                    result = m16x16ImageList;
                    break;
                case ImageSizesEnum.Image16x16_Disabled:
                    result = m16x16_DisabledImageList;
                    break;
                case ImageSizesEnum.Image32x32:
                    result = m32x32ImageList;
                    break;
                case ImageSizesEnum.Image52x60:
                    result = m52x60ImageList;
                    break;
                case ImageSizesEnum.Image72x72:
                    result = m72x72ImageList;
                    break;
                // Reached only for a value outside the five named members, such as
                // (ImageSizesEnum)5, which leaves result null.
                default:
                    break;
            }

            // Null here means an unknown size, never an empty list.
            return result;
        }

        #endregion

        #region by ID

        /// <summary>
        /// The typed overloads below differ only in parameter type; each casts to int and calls the
        /// int overload, so the lookup sees just the number. Members of different enums with equal
        /// values therefore fetch the same entry, for example DataSourceEnum.Add and
        /// ImageIdsEnum.DataSource_Add, both 0.
        /// </summary>
        public static Image GetImage(ImageIdsEnum iImageId, ImageSizesEnum iSize)
        {
            return SharedImageList.GetImage((int)iImageId, iSize);
        }

        public static Image GetImage(DataSourceEnum iImageId, ImageSizesEnum iSize)
        {
            return SharedImageList.GetImage((int)iImageId, iSize);
        }

        /// <summary>
        /// Passes the enum's own value as key: Exception gives 20 and Trend_grey_9 gives 56.
        /// </summary>
        public static Image GetImage(ExceptionsEnum iImageId, ImageSizesEnum iSize)
        {
            return SharedImageList.GetImage((int)iImageId, iSize);
        }

        /// <summary>
        /// GeneralEnum is not contiguous, so Sortdec passes 67 while Bobj32 passes 161.
        /// </summary>
        public static Image GetImage(GeneralEnum iImageId, ImageSizesEnum iSize)
        {
            return SharedImageList.GetImage((int)iImageId, iSize);
        }

        public static Image GetImage(MessagesEnum iImageId, ImageSizesEnum iSize)
        {
            return SharedImageList.GetImage((int)iImageId, iSize);
        }

        public static Image GetImage(NavigationPaneEnum iImageId, ImageSizesEnum iSize)
        {
            return SharedImageList.GetImage((int)iImageId, iSize);
        }

        public static Image GetImage(OperatorsEnum iImageId, ImageSizesEnum iSize)
        {
            return SharedImageList.GetImage((int)iImageId, iSize);
        }

        public static Image GetImage(PromptsDialogEnum iImageId, ImageSizesEnum iSize)
        {
            return SharedImageList.GetImage((int)iImageId, iSize);
        }

        /// <summary>
        /// RibbonEnum keys come from two blocks, 94 to 150 and 163 to 171.
        /// </summary>
        public static Image GetImage(RibbonEnum iImageId, ImageSizesEnum iSize)
        {
            return SharedImageList.GetImage((int)iImageId, iSize);
        }

        public static Image GetImage(SelectorEnum iImageId, ImageSizesEnum iSize)
        {
            return SharedImageList.GetImage((int)iImageId, iSize);
        }

        public static Image GetImage(StructurePaneEnum iImageId, ImageSizesEnum iSize)
        {
            return SharedImageList.GetImage((int)iImageId, iSize);
        }

        /// <summary>
        /// ExcelEnum's two members pass keys 173 and 174; as for every overload, whether an image
        /// exists depends only on the id map of the chosen size.
        /// </summary>
        public static Image GetImage(ExcelEnum iImageId, ImageSizesEnum iSize)
        {
            return SharedImageList.GetImage((int)iImageId, iSize);
        }

        /// <summary>
        /// Resolves in two switches over iSize: the first turns the id into a list index through
        /// that size's id map, the second reads the image at that index from the same size's list.
        /// Returns null for negative ids, for sizes outside the enum and for ids absent from the
        /// map.
        /// </summary>
        public static Image GetImage(int iImageId, ImageSizesEnum iSize)
        {
            Image result = null;

            // Negative ids, including -1, skip both switches; zero is accepted, so 0 is a valid
            // id.
            if (iImageId > -1)
            {
                // -1 means no index; it stays -1 for an unknown size because the default branch
                // assigns nothing.
                int lIndex = -1;

                switch (iSize)
                {
                    case ImageSizesEnum.Image16x16:
                        if (!m16x16EnumMapping.TryGetValue(iImageId, out lIndex))
                        {
                            // TryGetValue sets its out argument to 0 on a miss, and 0 is a real
                            // list position; without this reset a missing id would return the
                            // list's first image instead of null.
                            lIndex = -1;
                        }
                        break;
                    case ImageSizesEnum.Image16x16_Disabled:
                        if (!m16x16_DisabledEnumMapping.TryGetValue(iImageId, out lIndex))
                        {
                            lIndex = -1;
                        }
                        break;
                    case ImageSizesEnum.Image32x32:
                        if (!m32x32EnumMapping.TryGetValue(iImageId, out lIndex))
                        {
                            lIndex = -1;
                        }
                        break;
                    case ImageSizesEnum.Image52x60:
                        if (!m52x60EnumMapping.TryGetValue(iImageId, out lIndex))
                        {
                            lIndex = -1;
                        }
                        break;
                    case ImageSizesEnum.Image72x72:
                        if (!m72x72EnumMapping.TryGetValue(iImageId, out lIndex))
                        {
                            lIndex = -1;
                        }
                        break;
                    default:
                        break;
                }

                // A mapped index of 0 passes this test. An index at or above the list's image
                // count makes the Images indexer throw ArgumentOutOfRangeException rather than
                // return null.
                if (lIndex > -1)
                {
                    // Worked case: id 170 with Image32x32; if the 32x32 id map holds 170 to 12,
                    // lIndex is 12 here and this switch returns m32x32ImageList.Images[12].
                    switch (iSize)
                    {
                        case ImageSizesEnum.Image16x16:
                            result = m16x16ImageList.Images[lIndex];
                            break;
                        case ImageSizesEnum.Image16x16_Disabled:
                            result = m16x16_DisabledImageList.Images[lIndex];
                            break;
                        case ImageSizesEnum.Image32x32:
                            result = m32x32ImageList.Images[lIndex];
                            break;
                        case ImageSizesEnum.Image52x60:
                            result = m52x60ImageList.Images[lIndex];
                            break;
                        case ImageSizesEnum.Image72x72:
                            result = m72x72ImageList.Images[lIndex];
                            break;
                        default:
                            break;
                    }
                }
            }

            // Null unless both switches matched and the map produced a non-negative index.
            return result;
        }

        #endregion

        #region by Name

        public static Image GetImageByName(string iName)
        {
            // Fixed to the normal 16x16 set; the disabled and larger sizes need the two-argument
            // overload.
            return SharedImageList.GetImageByName(iName, ImageSizesEnum.Image16x16);
        }

        /// <summary>
        /// Same two-switch shape as the id lookup, but keyed by name through the name maps. Null
        /// and empty names return null without touching any map; a name of only spaces is still
        /// looked up.
        /// </summary>
        public static Image GetImageByName(string iName, ImageSizesEnum iSize)
        {
            Image result = null;

            if (!String.IsNullOrEmpty(iName))
            {
                int lIndex = -1;

                switch (iSize)
                {
                    case ImageSizesEnum.Image16x16:
                        // The name is upper-cased before lookup, so differently cased spellings
                        // such as abc and Abc both search for ABC. ToUpper uses the current
                        // culture, so the produced key follows the thread's culture rules.
                        if (!m16x16NameMapping.TryGetValue(iName.ToUpper(), out lIndex))
                        {
                            // Same reset as in the id lookup: a miss leaves 0 in lIndex, which
                            // would otherwise select the first image.
                            lIndex = -1;
                        }
                        break;
                    case ImageSizesEnum.Image16x16_Disabled:
                        if (!m16x16_DisabledNameMapping.TryGetValue(iName.ToUpper(), out lIndex))
                        {
                            lIndex = -1;
                        }
                        break;
                    case ImageSizesEnum.Image32x32:
                        if (!m32x32NameMapping.TryGetValue(iName.ToUpper(), out lIndex))
                        {
                            lIndex = -1;
                        }
                        break;
                    case ImageSizesEnum.Image52x60:
                        if (!m52x60NameMapping.TryGetValue(iName.ToUpper(), out lIndex))
                        {
                            lIndex = -1;
                        }
                        break;
                    case ImageSizesEnum.Image72x72:
                        if (!m72x72NameMapping.TryGetValue(iName.ToUpper(), out lIndex))
                        {
                            lIndex = -1;
                        }
                        break;
                    default:
                        break;
                }

                // An index from the name map is applied directly to the same size's list, so a
                // name map and its list must be built from the same image order.
                if (lIndex > -1)
                {
                    switch (iSize)
                    {
                        case ImageSizesEnum.Image16x16:
                            result = m16x16ImageList.Images[lIndex];
                            break;
                        case ImageSizesEnum.Image16x16_Disabled:
                            result = m16x16_DisabledImageList.Images[lIndex];
                            break;
                        case ImageSizesEnum.Image32x32:
                            result = m32x32ImageList.Images[lIndex];
                            break;
                        case ImageSizesEnum.Image52x60:
                            result = m52x60ImageList.Images[lIndex];
                            break;
                        case ImageSizesEnum.Image72x72:
                            result = m72x72ImageList.Images[lIndex];
                            break;
                        default:
                            break;
                    }
                }
            }

            // Null unless the name was non-empty, the size known and the name found.
            return result;
        }

        #endregion

        #region Icons

        /// <summary>
        /// Only a Bitmap becomes an icon: the as cast turns a missing image, and any Image that is
        /// not a Bitmap, into null, and the method then returns null without creating a native
        /// handle.
        /// </summary>
        public static Icon GetIcon(ImageIdsEnum iId, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImage((int)iId, iSize) as Bitmap;
            // The null check also keeps CreateOwnedIcon from calling GetHicon on a null reference.
            if (bitmap != null)
            {
                // The returned Icon owns its handle; disposing it releases the handle.
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        /// <summary>
        /// The remaining id overloads repeat these steps for their enum. Each call returns a new
        /// Icon, which the caller disposes when finished.
        /// </summary>
        public static Icon GetIcon(DataSourceEnum iId, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImage((int)iId, iSize) as Bitmap;
            if (bitmap != null)
            {
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        public static Icon GetIcon(ExceptionsEnum iId, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImage((int)iId, iSize) as Bitmap;
            if (bitmap != null)
            {
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        public static Icon GetIcon(GeneralEnum iId, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImage((int)iId, iSize) as Bitmap;
            if (bitmap != null)
            {
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        public static Icon GetIcon(MessagesEnum iId, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImage((int)iId, iSize) as Bitmap;
            if (bitmap != null)
            {
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        public static Icon GetIcon(NavigationPaneEnum iId, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImage((int)iId, iSize) as Bitmap;
            if (bitmap != null)
            {
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        public static Icon GetIcon(OperatorsEnum iId, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImage((int)iId, iSize) as Bitmap;
            if (bitmap != null)
            {
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        public static Icon GetIcon(PromptsDialogEnum iId, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImage((int)iId, iSize) as Bitmap;
            if (bitmap != null)
            {
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        public static Icon GetIcon(RibbonEnum iId, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImage((int)iId, iSize) as Bitmap;
            if (bitmap != null)
            {
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        public static Icon GetIcon(SelectorEnum iId, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImage((int)iId, iSize) as Bitmap;
            if (bitmap != null)
            {
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        public static Icon GetIcon(StructurePaneEnum iId, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImage((int)iId, iSize) as Bitmap;
            if (bitmap != null)
            {
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        public static Icon GetIcon(ExcelEnum iId, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImage((int)iId, iSize) as Bitmap;
            if (bitmap != null)
            {
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        /// <summary>
        /// Resolves through GetImageByName, so the name is upper-cased first and a null or empty
        /// name yields a null icon.
        /// </summary>
        public static Icon GetIconByName(string iName, ImageSizesEnum iSize)
        {
            Icon icon = null;
            Bitmap bitmap = SharedImageList.GetImageByName(iName, iSize) as Bitmap;
            if (bitmap != null)
            {
                // The Icon owns its handle, as in the id overloads.
                icon = CreateOwnedIcon(bitmap);
            }
            return icon;
        }

        /// <summary>
        /// An icon of the bitmap that owns a copy of its handle; the handle made for it is destroyed.
        /// </summary>
        public static Icon CreateOwnedIcon(Bitmap bitmap)
        {
            // GetHicon creates a native icon handle that the Bitmap does not track; it has to be
            // released with DestroyIcon, which the finally block does.
            IntPtr handle = bitmap.GetHicon();
            try
            {
                // Icon.FromHandle wraps the handle without owning it, so disposing this wrapper
                // leaves the handle alive; Clone is relied on to give an Icon with its own handle
                // that outlives the DestroyIcon below.
                using (Icon icon = Icon.FromHandle(handle))
                {
                    // The clone is made before the using block disposes the wrapper and before
                    // finally runs, so it exists by the time the source handle is destroyed.
                    return (Icon)icon.Clone();
                }
            }
            finally
            {
                // Runs on success and on exception, so a failing FromHandle or Clone still frees
                // the handle. The bool result is ignored.
                DestroyIcon(handle);
            }
        }

        /// <summary>
        /// Win32 function that frees an icon handle; here it is called only from CreateOwnedIcon
        /// for handles from GetHicon.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        #endregion

        #endregion

        #region nested

        /// <summary>
        /// Selects which of the five list and map triples a call uses. Values are implicit, 0 to 4,
        /// and appear only in switches, so a new member gives null from every lookup until the
        /// static constructor and each switch handle it.
        /// </summary>
        public enum ImageSizesEnum
        {
            Image16x16,
            Image16x16_Disabled,
            Image32x32,
            Image52x60,
            Image72x72,
        }

        /// <summary>
        /// Members have no explicit values, so each one's number is its position, as the trailing
        /// comments show: DataSource_Add is 0 and Selector_Nomembers is 296. Inserting or
        /// reordering a member changes the number of every later one and so the key the id maps are
        /// asked for; only members appended at the end keep the earlier numbers.
        /// </summary>
        public enum ImageIdsEnum
        {
            DataSource_Add, // 0
            DataSource_Analysis_view, // 1
            DataSource_Ao_presentation, // 2
            DataSource_Ao_presentation_transp, // 3
            DataSource_Ao_workbook, // 4
            DataSource_Ao_workbook_transp, // 5
            DataSource_Attribute_view, // 6
            DataSource_Bpc_workbook, // 7
            DataSource_Checkmark, // 8
            DataSource_Converted_workbook, // 9
            DataSource_Create, // 10
            DataSource_Cube, // 11
            DataSource_Data_records, // 12
            DataSource_Dimensions, // 13
            DataSource_Dimension_view, // 14
            DataSource_Excel_workbook, // 15
            DataSource_Excel_workbook_1x, // 16
            DataSource_Folder, // 17
            DataSource_Foldersview, // 18
            DataSource_Planning_environment, // 19
            DataSource_Planning_function, // 20
            DataSource_Planning_model, // 21
            DataSource_Planning_sequence, // 22
            DataSource_Powerpoint_presentation, // 23
            DataSource_Powerpoint_presentation_1x, // 24
            DataSource_Query, // 25
            DataSource_Queryview, // 26
            DataSource_Reload, // 27
            DataSource_Search, // 28
            DataSource_Searchview, // 29
            DataSource_Server, // 30
            DataSource_Shortcut_analysis_view, // 31
            DataSource_Shortcut_ao_presentation, // 32
            DataSource_Shortcut_ao_workbook, // 33
            DataSource_Shortcut_excel_workbook, // 34
            DataSource_Shortcut_powerpoint_presentation, // 35
            DataSource_2013_Add, // 36
            DataSource_2013_Bpc_workbook, // 37
            DataSource_2013_Data_records, // 38
            DataSource_2013_Dimensions, // 39
            DataSource_2013_Excel_workbook_1x, // 40
            DataSource_2013_Powerpoint_presentation_1x, // 41
            DataSource_2013_Reload, // 42
            Dialogs_New_Cell_Style, // 43
            Dialogs_Olap_connection, // 44
            Dialogs_2013_New_Cell_Style, // 45
            Exceptions_Exception, // 46
            Exceptions_Status_1, // 47
            Exceptions_Status_2, // 48
            Exceptions_Status_3, // 49
            Exceptions_Status_4, // 50
            Exceptions_Status_5, // 51
            Exceptions_Status_6, // 52
            Exceptions_Status_7, // 53
            Exceptions_Status_8, // 54
            Exceptions_Status_9, // 55
            Exceptions_Trend_asc_1, // 56
            Exceptions_Trend_asc_2, // 57
            Exceptions_Trend_asc_3, // 58
            Exceptions_Trend_asc_4, // 59
            Exceptions_Trend_asc_5, // 60
            Exceptions_Trend_asc_6, // 61
            Exceptions_Trend_asc_7, // 62
            Exceptions_Trend_asc_8, // 63
            Exceptions_Trend_asc_9, // 64
            Exceptions_Trend_desc_1, // 65
            Exceptions_Trend_desc_2, // 66
            Exceptions_Trend_desc_3, // 67
            Exceptions_Trend_desc_4, // 68
            Exceptions_Trend_desc_5, // 69
            Exceptions_Trend_desc_6, // 70
            Exceptions_Trend_desc_7, // 71
            Exceptions_Trend_desc_8, // 72
            Exceptions_Trend_desc_9, // 73
            Exceptions_Trend_grey_1, // 74
            Exceptions_Trend_grey_2, // 75
            Exceptions_Trend_grey_3, // 76
            Exceptions_Trend_grey_4, // 77
            Exceptions_Trend_grey_5, // 78
            Exceptions_Trend_grey_6, // 79
            Exceptions_Trend_grey_7, // 80
            Exceptions_Trend_grey_8, // 81
            Exceptions_Trend_grey_9, // 82
            General_Bobj16, // 83
            General_Checkmark, // 84
            General_Del_black, // 85
            General_Del_lblue, // 86
            General_Del_red, // 87
            General_Edit_PNG, // 88
            General_Filter, // 89
            General_Remove, // 90
            General_Sap16, // 91
            General_Sortasc, // 92
            General_Sortdec, // 93
            General_Tooltip, // 94
            Messages_Error, // 95
            Messages_Info, // 96
            Messages_Warning, // 97
            NavigationPane_Availables, // 98
            NavigationPane_Columns, // 99
            NavigationPane_DataSource, // 100
            NavigationPane_Filter, // 101
            NavigationPane_Measures, // 102
            NavigationPane_Properties, // 103
            NavigationPane_Rows, // 104
            NavigationPane_2013_Properties, // 105
            Operators_Btw, // 106
            Operators_Equ, // 107
            Operators_Gt, // 108
            Operators_Gte, // 109
            Operators_Lt, // 110
            Operators_Lte, // 111
            Operators_Notequ, // 112
            Operators_Outs, // 113
            PromptsDialog_Add, // 114
            PromptsDialog_Cancel, // 115
            PromptsDialog_CheckError, // 116
            PromptsDialog_CheckOk, // 117
            PromptsDialog_Delete, // 118
            PromptsDialog_Document, // 119
            PromptsDialog_Hide_prompts, // 120
            PromptsDialog_Save, // 121
            PromptsDialog_Show_prompts, // 122
            PromptsDialog_Variants, // 123
            Ribbon_Analysis_view, // 124
            Ribbon_Back, // 125
            Ribbon_Calculations, // 126
            Ribbon_Change_workstatus, // 127
            Ribbon_Conditional_formatting, // 128
            Ribbon_Convert_to_formula, // 129
            Ribbon_Convert_workbook, // 130
            Ribbon_Create_slide, // 131
            Ribbon_Create_table_of_content, // 132
            Ribbon_Create_table_of_contents, // 133
            Ribbon_Crosstab_properties, // 134
            Ribbon_Displaytask_panel, // 135
            Ribbon_Export_import, // 136
            Ribbon_Filter, // 137
            Ribbon_Forward, // 138
            Ribbon_Help, // 139
            Ribbon_Hierarchy, // 140
            Ribbon_Info_field, // 141
            Ribbon_Insert_chart, // 142
            Ribbon_Insert_filter, // 143
            Ribbon_Insert_source, // 144
            Ribbon_Launch_all_query_designer, // 145
            Ribbon_Lock, // 146
            Ribbon_Member_display, // 147
            Ribbon_Messages, // 148
            Ribbon_Message_error, // 149
            Ribbon_Message_info, // 150
            Ribbon_Message_warning, // 151
            Ribbon_Number_format, // 152
            Ribbon_Open_data_source, // 153
            Ribbon_Open_from_bip, // 154
            Ribbon_Open_from_nw, // 155
            Ribbon_Open_from_photon, // 156
            Ribbon_Open_presentation, // 157
            Ribbon_Open_presentation_bip, // 158
            Ribbon_Open_presentation_nw, // 159
            Ribbon_Open_presentation_photon, // 160
            Ribbon_Open_source, // 161
            Ribbon_Open_workbook, // 162
            Ribbon_Pause_auto_refresh, // 163
            Ribbon_Plan_back, // 164
            Ribbon_Plan_change, // 165
            Ribbon_Plan_display, // 166
            Ribbon_Plan_save, // 167
            Ribbon_Plan_transfer, // 168
            Ribbon_Prompts, // 169
            Ribbon_Refresh, // 170
            Ribbon_Save_presentation, // 171
            Ribbon_Save_presentation_photon, // 172
            Ribbon_Save_to_bip, // 173
            Ribbon_Save_to_nw, // 174
            Ribbon_Save_to_photon, // 175
            Ribbon_Save_view, // 176
            Ribbon_Save_workbook, // 177
            Ribbon_Settings, // 178
            Ribbon_Smart_copy, // 179
            Ribbon_Smart_paste, // 180
            Ribbon_Sort, // 181
            Ribbon_Sort_ascending, // 182
            Ribbon_Sort_descending, // 183
            Ribbon_Split_table, // 184
            Ribbon_Styles, // 185
            Ribbon_Swap_axes, // 186
            Ribbon_TableDesign_Format, // 187
            Ribbon_TableDesign_Insert, // 188
            Ribbon_Totals, // 189
            Ribbon_Unlock, // 190
            Ribbon_Workspace_add, // 191
            Ribbon_Workspace_add_data_records, // 192
            Ribbon_Workspace_add_dimensions, // 193
            Ribbon_Workspace_create, // 194
            Ribbon_Workspace_reload, // 195
            Ribbon_2013_Analysis_view, // 196
            Ribbon_2013_Back, // 197
            Ribbon_2013_Change_workstatus, // 198
            Ribbon_2013_Crosstab_properties, // 199
            Ribbon_2013_Forward, // 200
            Ribbon_2013_Help, // 201
            Ribbon_2013_Insert_source, // 202
            Ribbon_2013_Launch_all_query_designer, // 203
            Ribbon_2013_Member_display, // 204
            Ribbon_2013_Messages, // 205
            Ribbon_2013_Message_error, // 206
            Ribbon_2013_Message_info, // 207
            Ribbon_2013_Message_warning, // 208
            Ribbon_2013_Number_format, // 209
            Ribbon_2013_Open_from_bip, // 210
            Ribbon_2013_Open_from_nw, // 211
            Ribbon_2013_Open_from_photon, // 212
            Ribbon_2013_Open_presentation, // 213
            Ribbon_2013_Open_presentation_bip, // 214
            Ribbon_2013_Open_presentation_nw, // 215
            Ribbon_2013_Open_presentation_photon, // 216
            Ribbon_2013_Open_source, // 217
            Ribbon_2013_Plan_back, // 218
            Ribbon_2013_Plan_change, // 219
            Ribbon_2013_Plan_display, // 220
            Ribbon_2013_Save_presentation, // 221
            Ribbon_2013_Save_presentation_photon, // 222
            Ribbon_2013_Save_view, // 223
            Ribbon_2013_Settings, // 224
            Ribbon_2013_Smart_copy, // 225
            Ribbon_2013_Smart_paste, // 226
            Ribbon_2013_Styles, // 227
            Ribbon_2013_Swap_axis, // 228
            Ribbon_2013_TableDesign_Format, // 229
            Ribbon_2013_TableDesign_Insert, // 230
            Ribbon_2013_Totals, // 231
            Ribbon_2013_Workspace_add, // 232
            Ribbon_2013_Workspace_add_data_records, // 233
            Ribbon_2013_Workspace_add_dimensions, // 234
            Ribbon_2013_Workspace_create, // 235
            Ribbon_2013_Workspace_reload, // 236
            Selector_Blob, // 237
            Selector_Filter, // 238
            Selector_Find, // 239
            Selector_FlatView, // 240
            Selector_HierView, // 241
            Selector_Paste, // 242
            Selector_RangeView, // 243
            Selector_ValueHelp, // 244
            StructurePane_AddLink, // 245
            StructurePane_AddModel, // 246
            StructurePane_AddView, // 247
            General_Bobj32, // 248
            General_Sap32, // 249
            Ribbon_Export_zen, // 250
            Ribbon_Facetten, // 251
            Ribbon_Launch_query_designer, // 252
            Ribbon_Open_source_old, // 253
            Ribbon_Open_workbook_old, // 254
            Ribbon_Pioneer_excel, // 255
            Ribbon_Pioneer_powerpoint, // 256
            Ribbon_Presentation_properties, // 257
            Ribbon_Save_presentation_bip, // 258
            Ribbon_Save_presentation_nw, // 259
            Ribbon_Save_workbook_old, // 260
            Ribbon_WorkspaceEnrich, // 261
            Ribbon_WorkspaceReload, // 262
            Ribbon_WorkspaceUpload, // 263
            Ribbon_2013_Calculations, // 264
            Ribbon_2013_Conditional_formatting, // 265
            Ribbon_2013_Convert_to_formula, // 266
            Ribbon_2013_Convert_workbook, // 267
            Ribbon_2013_Create_slide, // 268
            Ribbon_2013_Create_table_of_content, // 269
            Ribbon_2013_Displaytask_panel, // 270
            Ribbon_2013_Export_zen, // 271
            Ribbon_2013_Filter, // 272
            Ribbon_2013_Hierarchy, // 273
            Ribbon_2013_Info_field, // 274
            Ribbon_2013_Insert_chart, // 275
            Ribbon_2013_Insert_filter, // 276
            Ribbon_2013_Launch_query_designer, // 277
            Ribbon_2013_Lock, // 278
            Ribbon_2013_Open_workbook, // 279
            Ribbon_2013_Pause_auto_refresh, // 280
            Ribbon_2013_Pioneer_excel, // 281
            Ribbon_2013_Plan_save, // 282
            Ribbon_2013_Plan_transfer, // 283
            Ribbon_2013_Presentation_properties, // 284
            Ribbon_2013_Prompts, // 285
            Ribbon_2013_Refresh, // 286
            Ribbon_2013_Save_presentation_bip, // 287
            Ribbon_2013_Save_presentation_nw, // 288
            Ribbon_2013_Save_to_bip, // 289
            Ribbon_2013_Save_to_nw, // 290
            Ribbon_2013_Save_to_photon, // 291
            Ribbon_2013_Save_workbook, // 292
            Ribbon_2013_Sort, // 293
            Ribbon_2013_Split_table, // 294
            Ribbon_2013_Swap_axes, // 295
            Selector_Nomembers, // 296
        }

        /// <summary>
        /// Explicit values 0 to 35, the same as the first 36 ImageIdsEnum positions, so each member
        /// asks for the same key as its DataSource_ counterpart there.
        /// </summary>
        public enum DataSourceEnum
        {
            Add = 0,
            Analysis_view = 1,
            Ao_presentation = 2,
            Ao_presentation_transp = 3,
            Ao_workbook = 4,
            Ao_workbook_transp = 5,
            Attribute_view = 6,
            Bpc_workbook = 7,
            Checkmark = 8,
            Converted_workbook = 9,
            Create = 10,
            Cube = 11,
            Data_records = 12,
            Dimensions = 13,
            Dimension_view = 14,
            Excel_workbook = 15,
            Excel_workbook_1x = 16,
            Folder = 17,
            Foldersview = 18,
            Planning_environment = 19,
            Planning_function = 20,
            Planning_model = 21,
            Planning_sequence = 22,
            Powerpoint_presentation = 23,
            Powerpoint_presentation_1x = 24,
            Query = 25,
            Queryview = 26,
            Reload = 27,
            Search = 28,
            Searchview = 29,
            Server = 30,
            Shortcut_analysis_view = 31,
            Shortcut_ao_presentation = 32,
            Shortcut_ao_workbook = 33,
            Shortcut_excel_workbook = 34,
            Shortcut_powerpoint_presentation = 35,
        }

        /// <summary>
        /// Explicit values run 20 to 56 with no gaps; these numbers are the keys passed, whatever
        /// position the same names have in ImageIdsEnum.
        /// </summary>
        public enum ExceptionsEnum
        {
            Exception = 20,
            Status_1 = 21,
            Status_2 = 22,
            Status_3 = 23,
            Status_4 = 24,
            Status_5 = 25,
            Status_6 = 26,
            Status_7 = 27,
            Status_8 = 28,
            Status_9 = 29,
            Trend_asc_1 = 30,
            Trend_asc_2 = 31,
            Trend_asc_3 = 32,
            Trend_asc_4 = 33,
            Trend_asc_5 = 34,
            Trend_asc_6 = 35,
            Trend_asc_7 = 36,
            Trend_asc_8 = 37,
            Trend_asc_9 = 38,
            Trend_desc_1 = 39,
            Trend_desc_2 = 40,
            Trend_desc_3 = 41,
            Trend_desc_4 = 42,
            Trend_desc_5 = 43,
            Trend_desc_6 = 44,
            Trend_desc_7 = 45,
            Trend_desc_8 = 46,
            Trend_desc_9 = 47,
            Trend_grey_1 = 48,
            Trend_grey_2 = 49,
            Trend_grey_3 = 50,
            Trend_grey_4 = 51,
            Trend_grey_5 = 52,
            Trend_grey_6 = 53,
            Trend_grey_7 = 54,
            Trend_grey_8 = 55,
            Trend_grey_9 = 56,
        }

        /// <summary>
        /// Two blocks, 57 to 67 and then 161 and 162.
        /// </summary>
        public enum GeneralEnum
        {
            Bobj16 = 57,
            Checkmark = 58,
            Del_black = 59,
            Del_lblue = 60,
            Del_red = 61,
            Edit_PNG = 62,
            Filter = 63,
            Remove = 64,
            Sap16 = 65,
            Sortasc = 66,
            Sortdec = 67,
            Bobj32 = 161,
            Sap32 = 162,
        }

        /// <summary>
        /// Keys 68 to 70.
        /// </summary>
        public enum MessagesEnum
        {
            Error = 68,
            Info = 69,
            Warning = 70,
        }

        /// <summary>
        /// Keys 71 to 75.
        /// </summary>
        public enum NavigationPaneEnum
        {
            Availables = 71,
            Columns = 72,
            Filter = 73,
            Measures = 74,
            Rows = 75,
        }

        /// <summary>
        /// Keys 76 to 83.
        /// </summary>
        public enum OperatorsEnum
        {
            Btw = 76,
            Equ = 77,
            Gt = 78,
            Gte = 79,
            Lt = 80,
            Lte = 81,
            Notequ = 82,
            Outs = 83,
        }

        /// <summary>
        /// Keys 84 to 93.
        /// </summary>
        public enum PromptsDialogEnum
        {
            Add = 84,
            Cancel = 85,
            CheckError = 86,
            CheckOk = 87,
            Delete = 88,
            Document = 89,
            Hide_prompts = 90,
            Save = 91,
            Show_prompts = 92,
            Variants = 93,
        }

        /// <summary>
        /// Contiguous from 94 to 150, then 163 to 171. A new member needs a value no other enum
        /// here uses, or both overloads fetch the same image.
        /// </summary>
        public enum RibbonEnum
        {
            Analysis_view = 94,
            Back = 95,
            Calculations = 96,
            Conditional_formatting = 97,
            Convert_to_formula = 98,
            Convert_workbook = 99,
            Create_slide = 100,
            Create_table_of_content = 101,
            Create_table_of_contents = 102,
            Displaytask_panel = 103,
            Export_import = 104,
            Filter = 105,
            Forward = 106,
            Help = 107,
            Hierarchy = 108,
            Info_field = 109,
            Insert_chart = 110,
            Insert_filter = 111,
            Insert_source = 112,
            Lock = 113,
            Member_display = 114,
            Number_format = 115,
            Open_data_source = 116,
            Open_from_bip = 117,
            Open_from_nw = 118,
            Open_from_photon = 119,
            Open_presentation = 120,
            Open_presentation_bip = 121,
            Open_presentation_nw = 122,
            Open_presentation_photon = 123,
            Open_source = 124,
            Open_workbook = 125,
            Pause_auto_refresh = 126,
            Plan_back = 127,
            Plan_change = 128,
            Plan_display = 129,
            Plan_save = 130,
            Plan_transfer = 131,
            Prompts = 132,
            Refresh = 133,
            Save_presentation = 134,
            Save_presentation_photon = 135,
            Save_to_bip = 136,
            Save_to_nw = 137,
            Save_to_photon = 138,
            Save_workbook = 139,
            Settings = 140,
            Sort = 141,
            Sort_ascending = 142,
            Sort_descending = 143,
            Split_table = 144,
            Styles = 145,
            Swap_axes = 146,
            Totals = 147,
            Unlock = 148,
            WorkspaceEnrich = 149,
            WorkspaceReload = 150,
            /// <summary>
            /// The second block starts here, above GeneralEnum's 161 and 162.
            /// </summary>
            Export_zen = 163,
            Facetten = 164,
            Launch_query_designer = 165,
            Open_source_old = 166,
            Open_workbook_old = 167,
            Save_presentation_bip = 168,
            Save_presentation_nw = 169,
            Save_workbook_old = 170,
            WorkspaceUpload = 171,
        }

        /// <summary>
        /// Blob to ValueHelp take 151 to 158; Nomembers jumps to 172.
        /// </summary>
        public enum SelectorEnum
        {
            Blob = 151,
            Filter = 152,
            Find = 153,
            FlatView = 154,
            HierView = 155,
            Paste = 156,
            RangeView = 157,
            ValueHelp = 158,
            Nomembers = 172,
        }

        /// <summary>
        /// Keys 159 and 160, right after SelectorEnum's first block.
        /// </summary>
        public enum StructurePaneEnum
        {
            AddLink = 159,
            AddView = 160,
        }

        /// <summary>
        /// Keys 173 and 174, above every other explicit value in these enums.
        /// </summary>
        public enum ExcelEnum
        {
            ExcelTemplateIcon = 173,
            PioneerTemplate = 174,
        }

        #endregion
    }
}
