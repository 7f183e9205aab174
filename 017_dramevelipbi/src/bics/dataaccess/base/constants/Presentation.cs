/*
 * Holds a registry of named presentations, each carrying key, text, display and compound-only
 * flags plus an index. The static constructor builds eleven fixed instances with indexes 0 to 10,
 * and each constructor, including the one behind createCustomPresentation, adds the new object to
 * a shared name-keyed map through register. get and getAllConstants read that map.
 * searchForBestMatch compares the flags to choose a substitute when a requested presentation is
 * absent from a collection. Custom instances answer getText with their own text, and fixed ones
 * defer to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service.localization;
using Collection = java.util.Collection;
using Iterator = java.util.Iterator;
using Map = java.util.Map;
using String = java.lang.String;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants {
    
    
    public sealed partial class Presentation : dramevel.ip.bi.@base.constants.Constant {
        
        /// <summary>
        /// Looks up the registered name first, then maps five alias names onto fixed instances:
        /// "KEY_COMP" yields KEY, and "KEY_EXT_NO_COMP" yields DISPLAY_KEY_NOT_COMPOUND. A name
        /// matching neither gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    161, 9, 113, 102, 
                    194, 112, 102, 112, 
                    102, 112, 102, 112, 
                    102, 112, 134})]
        public static Presentation @get(string name) {
            // A registered name wins over an alias, so a custom presentation registered as
            // "KEY_COMP" is returned instead of KEY.
            Presentation presentation = ((Presentation)(instances.@get(name)));
            if (presentation != null) {
                return presentation;
            }
            else if (String.instancehelper_equals("KEY_COMP", name)) {
                return KEY;
            }
            else if (String.instancehelper_equals("KEY_NO_COMP", name)) {
                return KEY_NOT_COMPOUND;
            }
            else if (String.instancehelper_equals("KEY_COMP_EXT", name)) {
                return DISPLAY_KEY;
            }
            else if (String.instancehelper_equals("KEY_MIXED_COMP_EXT", name)) {
                return DISPLAY_KEY_MIXED_COMPOUNDMENT;
            }
            else if (String.instancehelper_equals("KEY_EXT_NO_COMP", name)) {
                return DISPLAY_KEY_NOT_COMPOUND;
            }
            return null;
        }
        
        public bool isKeyPresentation() {
            return _key;
        }
        
        public static Presentation TEXT {
            [HideFromJava]
            get {
                return _TEXT;
            }
        }
        
        public static Presentation DISPLAY_KEY {
            [HideFromJava]
            get {
                return _DISPLAY_KEY;
            }
        }
        
        public int getIndex() {
            return _index;
        }
        
        public static Presentation DISPLAY_KEY_MIXED_COMPOUNDMENT {
            [HideFromJava]
            get {
                return _DISPLAY_KEY_MIXED_COMPOUNDMENT;
            }
        }
        
        public static Presentation KEY_NOT_COMPOUND {
            [HideFromJava]
            get {
                return _KEY_NOT_COMPOUND;
            }
        }
        
        public static Presentation DISPLAY_KEY_NOT_COMPOUND {
            [HideFromJava]
            get {
                return _DISPLAY_KEY_NOT_COMPOUND;
            }
        }
        
        public bool isDisplayPresentation() {
            return _forDisplay;
        }
        
        public bool isTextPresentation() {
            return _isText;
        }
        
        public static Presentation KEY {
            [HideFromJava]
            get {
                return _KEY;
            }
        }
        
        public static Presentation LONG_TEXT {
            [HideFromJava]
            get {
                return _LONG_TEXT;
            }
        }
        
        public static Presentation MIDDLE_TEXT {
            [HideFromJava]
            get {
                return _MIDDLE_TEXT;
            }
        }
        
        public static Presentation SHORT_TEXT {
            [HideFromJava]
            get {
                return _SHORT_TEXT;
            }
        }
        
        /// <summary>
        /// True only for instances made by createCustomPresentation.
        /// </summary>
        public bool isCustomPresentation() {
            return _customPresentation;
        }
        
        public static Presentation BUSINESS_OBJECT_NODE_IDENTIFIER {
            [HideFromJava]
            get {
                return _BUSINESS_OBJECT_NODE_IDENTIFIER;
            }
        }
        
        /// <summary>
        /// Set for KEY_NOT_COMPOUND, DISPLAY_KEY_MIXED_COMPOUNDMENT and DISPLAY_KEY_NOT_COMPOUND,
        /// and always false for custom presentations, whose constructor leaves it unset.
        /// </summary>
        public bool forCompoundmentOnly() {
            return _forCompoundmentOnly;
        }
        
        /// <summary>
        /// Registers the new presentation under name, replacing any entry of that name in the map
        /// that get and getAllConstants read; the static properties keep returning their fixed
        /// instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(369)]
        public static Presentation createCustomPresentation(string name, string text, int maxLength, bool isKeyPresentation, bool isTextPresentation, bool isForDisplay, bool treatAsAttribute, int customId) {
            return new Presentation(name, text, maxLength, isKeyPresentation, isTextPresentation, isForDisplay, treatAsAttribute, customId);
        }
        
        /// <summary>
        /// An exact member wins first. Next, DISPLAY_KEY_MIXED_COMPOUNDMENT falls back to
        /// DISPLAY_KEY. Otherwise a scan looks for an entry with the same key and text flags,
        /// preferring one whose display flag also matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    160, 182, 108, 194, 
                    108, 194, 123, 198, 
                    118, 194, 167, 130, 
                    101, 108, 134, 159, 
                    3, 102, 98, 113, 
                    197, 145, 113, 98, 
                    229, 47, 235, 88})]
        [SignatureAttribute("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/" +
            "Presentation;>;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;)Lco" +
            "m/sap/ip/bi/bics/dataaccess/base/constants/Presentation;")]
        public static Presentation searchForBestMatch(Collection availablePresentations, Presentation searchPresentation) {
            // Either argument being null means no match rather than an exception.
            if ((searchPresentation == null) || (availablePresentations == null)) {
                return null;
            }
            if (availablePresentations.contains(searchPresentation)) {
                return searchPresentation;
            }
            // This presentation differs from DISPLAY_KEY only in the compound-only flag, which the
            // scan ignores; checking here prefers DISPLAY_KEY even when DISPLAY_KEY_NOT_COMPOUND
            // comes earlier in iteration.
            if ((searchPresentation == DISPLAY_KEY_MIXED_COMPOUNDMENT) && availablePresentations.contains(DISPLAY_KEY)) {
                return DISPLAY_KEY;
            }
            // DOCUMENT_LINK and BUSINESS_OBJECT_NODE_IDENTIFIER have both flags false and get null
            // here.
            if (!searchPresentation.isTextPresentation() && !searchPresentation.isKeyPresentation()) {
                return null;
            }
            Iterator iterator = availablePresentations.iterator();
            Presentation result = null;
            // Example: searching KEY in [SHORT_TEXT, DISPLAY_KEY, KEY_NOT_COMPOUND] skips
            // SHORT_TEXT because it is not a key. It keeps DISPLAY_KEY as a first candidate
            // because its display flag differs, then replaces it with KEY_NOT_COMPOUND, whose
            // flags all match, and stops.
            while (iterator.hasNext()) {
                Presentation keyPresentation = ((Presentation)(iterator.next()));
                // Null entries are skipped, and candidates must share both key and text flags with
                // the search presentation, while the compound-only flag is not compared.
                if ((keyPresentation != null) && (keyPresentation.isKeyPresentation() == searchPresentation.isKeyPresentation()) && (keyPresentation.isTextPresentation() == searchPresentation.isTextPresentation())) {
                    // The first candidate is kept even with a different display flag, so a result
                    // exists whenever any entry matches on key and text; the loop ends at once if
                    // display matches too.
                    if (result == null) {
                        result = keyPresentation;
                        if (searchPresentation.isDisplayPresentation() == keyPresentation.isDisplayPresentation()) {
                            break;
                        }
                    }
                    else if ((result.isDisplayPresentation() != searchPresentation.isDisplayPresentation()) && (searchPresentation.isDisplayPresentation() == keyPresentation.isDisplayPresentation())) {
                        // Reached only while the kept result has the wrong display flag; the first
                        // later entry with the right one replaces it and ends the scan.
                        result = keyPresentation;
                        break;
                    }
                }
            }
            // Null when no entry shares the key and text flags; among equally good entries, the
            // collection's iteration order decides.
            return result;
        }
        
        public bool treatCustomPresentationAsAttribute() {
            return _customTreatAsAttribute;
        }
        
        /// <summary>
        /// 0 for fixed presentations, and for custom ones the maxLength given to
        /// createCustomPresentation; customId and the attribute flag likewise stay at their
        /// defaults for fixed instances.
        /// </summary>
        public int getCustomValueMaxLength() {
            return _customMaxLength;
        }
        
        public static Presentation DOCUMENT_LINK {
            [HideFromJava]
            get {
                return _DOCUMENT_LINK;
            }
        }
        
        [LineNumberTable(new byte[] {
                    159, 182, 249, 71, 
                    249, 73, 249, 79, 
                    250, 71, 185, 185, 
                    185, 249, 78, 185, 
                    249, 69, 250, 83})]
        static Presentation() {
            // Arguments after the name are index, key flag, text flag, display flag, compound-only
            // flag and localization key; each call also registers the instance under its name.
            _KEY = new Presentation("KEY", 7, true, false, false, false, "Pres_Key");
            _KEY_NOT_COMPOUND = new Presentation("KEY_NOT_COMPOUND", 0, true, false, false, true, "Pres_Key_Nc");
            _DISPLAY_KEY = new Presentation("DISPLAY_KEY", 8, true, false, true, false, "Pres_Key_Dis");
            _DISPLAY_KEY_MIXED_COMPOUNDMENT = new Presentation("DISPLAY_KEY_MIXED_COMPOUNDMENT", 9, true, false, true, true, "Pres_Key_Mix");
            _DISPLAY_KEY_NOT_COMPOUND = new Presentation("DISPLAY_KEY_NOT_COMPOUND", 1, true, false, true, true, "Pres_Key_Dis_Nc");
            _SHORT_TEXT = new Presentation("SHORT_TEXT", 2, false, true, true, false, "Pres_Key_Textsh");
            _MIDDLE_TEXT = new Presentation("MIDDLE_TEXT", 3, false, true, true, false, "Pres_Key_Textmd");
            _LONG_TEXT = new Presentation("LONG_TEXT", 4, false, true, true, false, "Pres_Key_Textlg");
            _TEXT = new Presentation("TEXT", 5, false, true, true, false, "Pres_Key_Text");
            // Display-only, neither key nor text, so searchForBestMatch offers no substitute for
            // it.
            _DOCUMENT_LINK = new Presentation("DOCUMENT_LINK", 6, false, false, true, false, "Pres_Doc_Link");
            // Index 10 is the highest fixed index, and all four flags are false.
            _BUSINESS_OBJECT_NODE_IDENTIFIER = new Presentation("BUSINESS_OBJECT_NODE_IDENTIFIER", 10, false, false, false, false, "Pres_BO_Node_Ident");
        }
        
        public int getCustomId() {
            return _customId;
        }
        
        /// <summary>
        /// Custom presentations return the text given at creation, which may be null; fixed ones
        /// defer to the base implementation, whose constructor received the SharedText class and
        /// the localization key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    161, 46, 107, 135})]
        override public string getText(ILocalization localization) {
            if (_customPresentation) {
                return _customPresentationText;
            }
            else {
                return base.getText(localization);
            }
        }
        
        /// <summary>
        /// Builds a new array of every registered presentation, custom ones included, in the map's
        /// iteration order rather than by index; of two sharing a name, only the last registered is
        /// present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(428)]
        public static Presentation[] getAllConstants() {
            return ((Presentation[])(((object[])instances.values().toArray(new Presentation[0]))));
        }
        
        public const string CUSTOM_PRESENTATIONS_PREFIX = "CUSTOM_";
        
        /// <summary>
        /// One above the highest fixed index, 10.
        /// </summary>
        public const int MAX_INDEX = 11;
        
        internal static Presentation _TEXT;
        
        internal static Presentation _DISPLAY_KEY;
        
        internal static Presentation _DISPLAY_KEY_MIXED_COMPOUNDMENT;
        
        internal static Presentation _KEY_NOT_COMPOUND;
        
        internal static Presentation _DISPLAY_KEY_NOT_COMPOUND;
        
        internal static Presentation _SHORT_TEXT;
        
        internal static Presentation _MIDDLE_TEXT;
        
        internal static Presentation _LONG_TEXT;
        
        internal static Presentation _KEY;
        
        internal static Presentation _DOCUMENT_LINK;
        
        internal static Presentation _BUSINESS_OBJECT_NODE_IDENTIFIER;
        
        /// <summary>
        /// Name-to-presentation registry filled by register; it stays null until the first
        /// constructor runs.
        /// </summary>
        [SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constant" +
            "s/Presentation;>;")]
        private static Map instances;
        
        /// <summary>
        /// 0 to 10 for fixed instances and -1 for custom ones.
        /// </summary>
        private readonly int _index;
        
        private readonly bool _forCompoundmentOnly;

        private readonly bool _customPresentation;
        
        private readonly string _customPresentationText;
        
        private readonly int _customId;
        
        private readonly int _customMaxLength;
        
        private readonly bool _customTreatAsAttribute;
        
        /// <summary>
        /// The key, text and display flags are the three traits searchForBestMatch compares.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private readonly bool _key;
        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private readonly bool _isText;
        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private readonly bool _forDisplay;

        /// <summary>
        /// Only this constructor can set the compound-only flag and pass a localization key to the
        /// base class.
        /// </summary>
        private Presentation(string name, int index, bool key, bool isText, bool forDisplay, bool forCompoundmentOnly, string localizationKey)
            : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), localizationKey) {
            _index = index;
            _key = key;
            _isText = isText;
            _forDisplay = forDisplay;
            _forCompoundmentOnly = forCompoundmentOnly;
            // Registration comes after every field is set, so the object placed in the map is
            // complete.
            register(name);
        }

        // A custom presentation has no index of the fixed set and brings its own text.
        private Presentation(string name, string text, int maxLength, bool key, bool isText, bool forDisplay, bool treatAsAttribute, int customId)
            : base(name) {
            _index = -1;
            _key = key;
            _isText = isText;
            _forDisplay = forDisplay;
            _customPresentation = true;
            _customPresentationText = text;
            _customMaxLength = maxLength;
            _customTreatAsAttribute = treatAsAttribute;
            _customId = customId;
            register(name);
        }

        /// <summary>
        /// Creates the map on first use, so the first constructor call has a map to write into.
        /// </summary>
        private void register(string name) {
            if (instances == null) {
                instances = new java.util.HashMap();
            }
            // put replaces any earlier presentation of the same name, so the latest registration
            // wins in get and getAllConstants.
            instances.put(name, this);
        }
    }
}
