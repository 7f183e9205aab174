using System;
using System.Collections.Generic;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    /// <summary>
    /// Provides all available callback names
    /// </summary>
    internal sealed class CustomUiCallback
    {
        /// <summary>
        /// Contains all callbacks in a dictionary
        /// </summary>
        private static readonly Dictionary<string, CustomUiCallback> AllCallBacks = new Dictionary<string, CustomUiCallback>();

        /// <summary>
        /// The name of the callback as in the ui definition file.
        /// </summary>
        private readonly string _callBackName;

        /// <summary>
        /// The private constructor to avoid self instantiation.
        /// </summary>
        /// <param name="name"> The name of the callback in the UserInterfaceDefinitionFile </param>
        private CustomUiCallback(string name)
        {
            // Every instance registers itself by name. A second instance with the same name makes
            // Add throw inside the type initialiser.
            _callBackName = name;
            // Instances are created only through the static fields below. AllCallBacks must be
            // declared above them, because static fields initialise in textual order and it would
            // otherwise still be null here.
            AllCallBacks.Add(name, this);
        }

        /// <summary>
        /// The name of the callback as in the ui definition file.
        /// </summary>
        public string Name { get { return _callBackName; } }
        /// <summary>
        /// Runs the specified delegate for each callback.
        /// </summary>
        /// <param name="action"></param>
        public static void ForeachCallBack(Action<CustomUiCallback> action)
        {
            // Dictionary enumeration order is not guaranteed, so callers must not rely on
            // declaration order.
            foreach (CustomUiCallback callback in AllCallBacks.Values)
            {
                action(callback);
            }
        }
        /// <summary>
        /// Gets a value indicating whether the <paramref name="name"/> represents a callback
        /// </summary>
        /// <param name="name"></param>
        public static bool IsCallback(string name)
        {
            // Lookup is case-sensitive, so "OnAction" is not a callback while "onAction" is.
            if (string.IsNullOrEmpty(name))
                return false;
            return AllCallBacks.ContainsKey(name);
        }
        #region Static Definitions of All9 Callbacks (CallBacks defined in UI definition file)

        /// <summary>
        /// getContent callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetContent = new CustomUiCallback("getContent");

        /// <summary>
        /// getItemCount callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetItemCount = new CustomUiCallback("getItemCount");

        /// <summary>
        /// getItemHeight callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetItemHeight = new CustomUiCallback("getItemHeight");

        /// <summary>
        /// getItemID callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetItemId = new CustomUiCallback("getItemID");

        /// <summary>
        /// getItemImage callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetItemImage = new CustomUiCallback("getItemImage");

        /// <summary>
        /// getItemLabel callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetItemLabel = new CustomUiCallback("getItemLabel");

        /// <summary>
        /// getItemScreentip callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetItemScreentip = new CustomUiCallback("getItemScreentip");

        /// <summary>
        /// getItemSupertip callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetItemSupertip = new CustomUiCallback("getItemSupertip");

        /// <summary>
        /// getItemWidth callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetItemWidth = new CustomUiCallback("getItemWidth");

        /// <summary>
        /// getLabel callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetLabel = new CustomUiCallback("getLabel");

        /// <summary>
        /// onAction callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackOnAction = new CustomUiCallback("onAction");

        /// <summary>
        /// onLoad callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackOnLoad = new CustomUiCallback("onLoad");

        /// <summary>
        /// getTitle callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetTitle = new CustomUiCallback("getTitle");

        /// <summary>
        /// onHide callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackOnHide = new CustomUiCallback("onHide");

        /// <summary>
        /// getVisible callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetVisible = new CustomUiCallback("getVisible");

        /// <summary>
        /// getStyle callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetStyle = new CustomUiCallback("getStyle");

        /// <summary>
        /// getShowImage callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetShowImage = new CustomUiCallback("getShowImage");

        /// <summary>
        /// getShowLabel callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetShowLabel = new CustomUiCallback("getShowLabel");

        /// <summary>
        /// getScreentip callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetScreentip = new CustomUiCallback("getScreentip");

        /// <summary>
        /// getDescription callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetDescription = new CustomUiCallback("getDescription");

        /// <summary>
        /// getPressed callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetPressed = new CustomUiCallback("getPressed");

        /// <summary>
        /// getSupertip callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetSupertip = new CustomUiCallback("getSupertip");

        /// <summary>
        /// getImage callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetImage = new CustomUiCallback("getImage");

        /// <summary>
        /// getEnabled callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetEnabled = new CustomUiCallback("getEnabled");

        /// <summary>
        /// getKeytip callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetKeytip = new CustomUiCallback("getKeytip");

        /// <summary>
        /// getSize callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetSize = new CustomUiCallback("getSize");

        /// <summary>
        /// getHelperText callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackGetHelperText = new CustomUiCallback("getHelperText");

        /// <summary>
        /// onShow callback.
        /// </summary>
        public static readonly CustomUiCallback CallbackOnShow = new CustomUiCallback("onShow");

        #endregion

        /// <summary>
        /// Overrides the equals method of Object.
        /// </summary>
        /// <param name="obj"> another obj </param>
        /// <returns> true if equals (Name is compared with Name of other instance) </returns>
        public override bool Equals(object obj)
        {
            // Equality is by name only, which matches the registry's uniqueness by name.
            var customUiCallback = obj as CustomUiCallback;
            if (customUiCallback == null)
            {
                return false;
            }
            return Name == customUiCallback.Name;
        }

        /// <summary>
        /// Overrides the GetHashCode method of Object.
        /// </summary>
        /// <returns> hash code </returns>
        public override int GetHashCode()
        {
            // Consistent with Equals, since both use the name.
            return _callBackName.GetHashCode();
        }
    }
}
