/*
 * Creates one shared provider object and, during static initialization, registers 27 metadata
 * parameters on it through the inherited addNewParameter. Each returned IMdParameter is kept in a
 * static field, and a read-only property of the same name exposes it. Once every parameter exists,
 * createParameterReferencesAndValues links NAMED_PROPERTY to NAME and VALUE, and
 * NAMED_PROPERTY_LIST to NAMED_PROPERTY, so those links depend on the registrations running first.
 * getMdInstance always returns the shared object rather than the receiver. Because the class has
 * an explicit static constructor, the first use of any static member, or the first construction,
 * runs the whole setup once.
 */
using ikvm.@internal;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

#pragma warning disable 109, 1591

namespace dramevel.ip.bi.md.@base
{
    /// <summary>
    /// Sealed, so no subclass can add to or change the parameter set built here. Callers read the
    /// parameters through the static properties rather than through an instance.
    /// </summary>
    public sealed class BaseMetadataProvider : dramevel.ip.bi.web.metadata.definition.AbstractMetadataProvider
    {
        /// <summary>
        /// Holds the shared provider made first in the static constructor. Every addNewParameter
        /// and addParameterReference call passes it as the first argument, so it must be assigned
        /// before any of them run. It is private, so outside code reaches it only through
        /// getMdInstance.
        /// </summary>
        [Modifiers(Modifiers.Final | Modifiers.Static | Modifiers.Private)]
        private static global::dramevel.ip.bi.md.@base.BaseMetadataProvider instance;

        /// <summary>
        /// Backing fields for the public properties below, one per registered parameter and 27 in
        /// all. Each stays null until its own line in the static constructor assigns it. They are
        /// internal and not readonly, so the properties return whatever value the field holds when
        /// they are read.
        /// </summary>
        internal static global::dramevel.ip.bi.metadata.IMdParameter checkedParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter textParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter selectedParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter noneParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter activeParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter descriptionParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter dueDateParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter emptyParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter fullParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter indexParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter initParametersParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter nameParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter namedPropertyParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter namedPropertyListParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter systemParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter techNameParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter genericNameParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter valueParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter versionParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter overwriteParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter captionParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter tooltipParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter tooltipsVisibleParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter iconParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter enabledParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter captionVisibleParameter;
        internal static global::dramevel.ip.bi.metadata.IMdParameter imageParameter;
        /// <summary>
        /// Sixteen registrations pass the literal 9000, which equals this constant, as their
        /// seventh argument; the other eleven pass 1. Those calls use the number directly, so
        /// changing this constant alone leaves them as they are.
        /// </summary>
        public const int GLOBAL_DELIVERY_VERSION = 9000;

        /// <summary>
        /// The body is empty. Calling any static member of a type that has an explicit static
        /// constructor makes the runtime run that constructor first, so calling this forces all
        /// registrations to happen without reading a parameter.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnsureInitialized()
        {
        }

        /// <summary>
        /// Adds no state of its own. The static constructor calls it once to create the shared
        /// instance. Any further object built with it still answers getMdInstance with that shared
        /// instance.
        /// </summary>
        [LineNumberTable(10)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseMetadataProvider()
            : base()
        {
        }

        /// <summary>
        /// Each getter returns its backing field directly, with no lazy creation and no null check.
        /// From outside the class, reading a property first triggers the static constructor, so the
        /// field is already assigned by then.
        /// </summary>
        public static dramevel.ip.bi.metadata.IMdParameter CHECKED
        {
            [HideFromJava]
            get
            {
                return checkedParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter TEXT
        {
            [HideFromJava]
            get
            {
                return textParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter SELECTED
        {
            [HideFromJava]
            get
            {
                return selectedParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter NONE
        {
            [HideFromJava]
            get
            {
                return noneParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter ACTIVE
        {
            [HideFromJava]
            get
            {
                return activeParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter DESCRIPTION
        {
            [HideFromJava]
            get
            {
                return descriptionParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter DUEDATE
        {
            [HideFromJava]
            get
            {
                return dueDateParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter EMPTY
        {
            [HideFromJava]
            get
            {
                return emptyParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter FULL
        {
            [HideFromJava]
            get
            {
                return fullParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter INDEX
        {
            [HideFromJava]
            get
            {
                return indexParameter;
            }
        }

        /// <summary>
        /// Returns the single parameter registered in category INTERNAL_PARAMETER, which is also
        /// one of the four hidden ones.
        /// </summary>
        public static dramevel.ip.bi.metadata.IMdParameter INIT_PARAMETERS
        {
            [HideFromJava]
            get
            {
                return initParametersParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter NAME
        {
            [HideFromJava]
            get
            {
                return nameParameter;
            }
        }

        /// <summary>
        /// After setup, this parameter carries design references to NAME and VALUE, which are added
        /// in createParameterReferencesAndValues.
        /// </summary>
        public static dramevel.ip.bi.metadata.IMdParameter NAMED_PROPERTY
        {
            [HideFromJava]
            get
            {
                return namedPropertyParameter;
            }
        }

        /// <summary>
        /// After setup, this parameter carries one design reference to NAMED_PROPERTY, which nests
        /// NAME and VALUE one level below the list.
        /// </summary>
        public static dramevel.ip.bi.metadata.IMdParameter NAMED_PROPERTY_LIST
        {
            [HideFromJava]
            get
            {
                return namedPropertyListParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter SYSTEM
        {
            [HideFromJava]
            get
            {
                return systemParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter TECH_NAME
        {
            [HideFromJava]
            get
            {
                return techNameParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter GENERIC_NAME
        {
            [HideFromJava]
            get
            {
                return genericNameParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter VALUE
        {
            [HideFromJava]
            get
            {
                return valueParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter VERSION
        {
            [HideFromJava]
            get
            {
                return versionParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter OVERWRITE
        {
            [HideFromJava]
            get
            {
                return overwriteParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter CAPTION
        {
            [HideFromJava]
            get
            {
                return captionParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter TOOLTIP
        {
            [HideFromJava]
            get
            {
                return tooltipParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter TOOLTIPS_VISIBLE
        {
            [HideFromJava]
            get
            {
                return tooltipsVisibleParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter ICON
        {
            [HideFromJava]
            get
            {
                return iconParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter ENABLED
        {
            [HideFromJava]
            get
            {
                return enabledParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter CAPTION_VISIBLE
        {
            [HideFromJava]
            get
            {
                return captionVisibleParameter;
            }
        }

        public static dramevel.ip.bi.metadata.IMdParameter IMAGE
        {
            [HideFromJava]
            get
            {
                return imageParameter;
            }
        }

        /// <summary>
        /// Wires registered parameters into a structure: NAMED_PROPERTY gets references to NAME and
        /// VALUE, and NAMED_PROPERTY_LIST gets one to NAMED_PROPERTY. It reads the static
        /// properties, so it must run after all three fields are assigned; any earlier call would
        /// pass null into the references. All three references pass the same trailing false, true,
        /// 1 and use the shared instance as owner.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 250, 124, 188, 156 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void createParameterReferencesAndValues()
        {
            // NAME is added first and VALUE second. NAMED_PROPERTY is the only parameter
            // registered with category COLLECTION, so it is the container that holds these two.
            NAMED_PROPERTY.addParameterReference(instance, new dramevel.ip.bi.metadata.impl.design.MdDesignParameterReference(NAME, false, true, 1));
            NAMED_PROPERTY.addParameterReference(instance, new dramevel.ip.bi.metadata.impl.design.MdDesignParameterReference(VALUE, false, true, 1));
            // The list refers to NAMED_PROPERTY itself rather than to NAME or VALUE.
            // NAMED_PROPERTY_LIST is the only parameter registered as UNORDERED_LIST.
            NAMED_PROPERTY_LIST.addParameterReference(instance, new dramevel.ip.bi.metadata.impl.design.MdDesignParameterReference(NAMED_PROPERTY, false, true, 1));
        }

        /// <summary>
        /// The order here is fixed: the instance first, then 27 addNewParameter calls that each
        /// store their result, then the references. Counting from the instance, every registration
        /// passes the name second and two empty strings third and fourth. It passes the name with c
        /// and d appended fifth and sixth, and 1 or 9000 seventh. Then come a boolean, a
        /// GroupsMetadataProvider group, a category, a string, an F4 type and a parameter type.
        /// </summary>
        [LineNumberTable(new byte[] {
    159, 156, 234, 71, 255, 10, 72, 143, 229, 54, 234, 76, 255, 6, 71, 143, 229, 
    55, 234, 75, 255, 6, 72, 143, 229, 54, 234, 76, 101, 255, 5, 72, 143, 229, 
    53, 234, 77, 101, 255, 5, 72, 143, 229, 53, 234, 77, 101, 255, 5, 72, 143, 
    229, 53, 234, 77, 101, 255, 5, 72, 143, 229, 53, 234, 77, 101, 255, 5, 72, 
    143, 229, 53, 234, 77, 101, 255, 5, 72, 143, 229, 53, 234, 77, 101, 255, 5, 
    72, 143, 229, 53, 234, 77, 101, 255, 5, 72, 143, 229, 53, 234, 77, 133, 255, 
    5, 72, 143, 229, 52, 234, 78, 101, 255, 5, 72, 143, 229, 53, 234, 77, 101, 
    255, 1, 72, 143, 229, 53, 234, 77, 101, 255, 1, 72, 143, 229, 53, 234, 77, 
    101, 255, 1, 72, 143, 229, 53, 234, 77, 101, 255, 1, 71, 143, 229, 54, 234, 
    76, 101, 255, 5, 72, 143, 229, 53, 234, 77, 101, 255, 5, 72, 143, 229, 53, 
    234, 77, 101, 255, 1, 72, 143, 229, 53, 234, 77, 101, 255, 5, 72, 143, 229, 
    53, 234, 77, 101, 255, 5, 72, 143, 229, 53, 234, 77, 255, 6, 71, 143, 229, 
    55, 234, 75, 255, 6, 71, 143, 229, 55, 234, 75, 255, 10, 72, 143, 229, 54, 
    234, 76, 255, 10, 72, 143, 229, 54, 234, 76, 255, 6, 71, 143, 229, 55, 234, 
    75, 255, 10, 72, 143, 229, 54, 234, 76, 255, 6, 71, 143, 229, 55, 234, 76, 
    101 })]
        static BaseMetadataProvider()
        {
            // Must come first, because every following call passes instance. If this line moved
            // down, the earlier calls would receive null.
            instance = new global::dramevel.ip.bi.md.@base.BaseMetadataProvider();
            // CHECKED is the only registration that passes empty strings in the fifth and sixth
            // positions. Every other one passes its name with c and with d appended; for example
            // TEXT passes TEXTc and TEXTd.
            checkedParameter = addNewParameter(instance, "CHECKED", "", "", "", "", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.BOOL);
            // TEXT passes 1 where CHECKED passed 9000. Eleven registrations use 1: TEXT, SELECTED,
            // NAME, NAMED_PROPERTY, NAMED_PROPERTY_LIST, SYSTEM, VALUE, CAPTION, TOOLTIP, ENABLED
            // and IMAGE.
            textParameter = addNewParameter(instance, "TEXT", "", "", "TEXTc", "TEXTd", 1, true, GroupsMetadataProvider.PGR_ITEM_APPEARANCE, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.TEXT);
            selectedParameter = addNewParameter(instance, "SELECTED", "", "", "SELECTEDc", "SELECTEDd", 1, true, GroupsMetadataProvider.PGR_ITEM_APPEARANCE, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.BOOL);
            // NONE is one of four registrations that pass false in the eighth position; the others
            // are EMPTY, FULL and INIT_PARAMETERS. These same four are the only ones typed HIDDEN.
            noneParameter = addNewParameter(instance, "NONE", "", "", "NONEc", "NONEd", 9000, false, GroupsMetadataProvider.PGR_ITEM_DATABINDING, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.HIDDEN);
            activeParameter = addNewParameter(instance, "ACTIVE", "", "", "ACTIVEc", "ACTIVEd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.BOOL);
            descriptionParameter = addNewParameter(instance, "DESCRIPTION", "", "", "DESCRIPTIONc", "DESCRIPTIONd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.TEXT);
            dueDateParameter = addNewParameter(instance, "DUEDATE", "", "", "DUEDATEc", "DUEDATEd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.DATE);
            emptyParameter = addNewParameter(instance, "EMPTY", "", "", "EMPTYc", "EMPTYd", 9000, false, GroupsMetadataProvider.PGR_UNASSIGNED, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.HIDDEN);
            // FULL is one of three registrations with a non-empty eleventh argument, and here it
            // is its own name. The other two are OVERWRITE with "true" and ENABLED with "X"; every
            // other call passes an empty string there.
            fullParameter = addNewParameter(instance, "FULL", "", "", "FULLc", "FULLd", 9000, false, GroupsMetadataProvider.PGR_ITEM_DATABINDING, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "FULL", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.HIDDEN);
            indexParameter = addNewParameter(instance, "INDEX", "", "", "INDEXc", "INDEXd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.INTEGER);
            // Besides being the only INTERNAL_PARAMETER, this is one of just two registrations in
            // group PGR_ITEM_BEHAVIOUR. The other is TOOLTIPS_VISIBLE.
            initParametersParameter = addNewParameter(instance, "INIT_PARAMETERS", "", "", "INIT_PARAMETERSc", "INIT_PARAMETERSd", 9000, false, GroupsMetadataProvider.PGR_ITEM_BEHAVIOUR, dramevel.ip.bi.metadata.MdParameterCategory.INTERNAL_PARAMETER, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.HIDDEN);
            nameParameter = addNewParameter(instance, "NAME", "", "", "NAMEc", "NAMEd", 1, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.TECHNICAL_NAME);
            // This line and the next are the only registrations typed MdParameterType.NONE and the
            // only ones not in category ATOMIC. Their contents come from the references added
            // after all registrations.
            namedPropertyParameter = addNewParameter(instance, "NAMED_PROPERTY", "", "", "NAMED_PROPERTYc", "NAMED_PROPERTYd", 1, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, dramevel.ip.bi.metadata.MdParameterCategory.COLLECTION, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.NONE);
            namedPropertyListParameter = addNewParameter(instance, "NAMED_PROPERTY_LIST", "", "", "NAMED_PROPERTY_LISTc", "NAMED_PROPERTY_LISTd", 1, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, dramevel.ip.bi.metadata.MdParameterCategory.UNORDERED_LIST, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.NONE);
            // SYSTEM is the only parameter in group PGR_DATABINDING. The other data-binding
            // entries use PGR_ITEM_DATABINDING.
            systemParameter = addNewParameter(instance, "SYSTEM", "", "", "SYSTEMc", "SYSTEMd", 1, true, GroupsMetadataProvider.PGR_DATABINDING, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.TECHNICAL_TEXT);
            // TECH_NAME is the only registration whose F4 type is OPEN_DIALOG. It shares type
            // TECHNICAL_NAME with NAME, but it differs in group (PGR_COMMAND) and in the seventh
            // argument (9000 against 1).
            techNameParameter = addNewParameter(instance, "TECH_NAME", "", "", "TECH_NAMEc", "TECH_NAMEd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.OPEN_DIALOG, dramevel.ip.bi.metadata.MdParameterType.TECHNICAL_NAME);
            genericNameParameter = addNewParameter(instance, "GENERIC_NAME", "", "", "GENERIC_NAMEc", "GENERIC_NAMEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.TEXT);
            valueParameter = addNewParameter(instance, "VALUE", "", "", "VALUEc", "VALUEd", 1, true, GroupsMetadataProvider.PGR_UNASSIGNED, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.TEXT);
            versionParameter = addNewParameter(instance, "VERSION", "", "", "VERSIONc", "VERSIONd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.TECHNICAL_TEXT);
            // OVERWRITE and ENABLED are both typed BOOL, yet they pass different non-empty
            // eleventh arguments, "true" and "X". Code that reads that string cannot assume one
            // spelling across the boolean parameters.
            overwriteParameter = addNewParameter(instance, "OVERWRITE", "", "", "OVERWRITEc", "OVERWRITEd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "true", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.BOOL);
            captionParameter = addNewParameter(instance, "CAPTION", "", "", "CAPTIONc", "CAPTIONd", 1, true, GroupsMetadataProvider.PGR_ITEM_APPEARANCE, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.TEXT);
            tooltipParameter = addNewParameter(instance, "TOOLTIP", "", "", "TOOLTIPc", "TOOLTIPd", 1, true, GroupsMetadataProvider.PGR_ITEM_APPEARANCE, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.TEXT);
            tooltipsVisibleParameter = addNewParameter(instance, "TOOLTIPS_VISIBLE", "", "", "TOOLTIPS_VISIBLEc", "TOOLTIPS_VISIBLEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_BEHAVIOUR, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.BOOL);
            // ICON and IMAGE are the only parameters typed URN. They share group
            // PGR_ITEM_APPEARANCE and differ only in the seventh argument, 9000 here and 1 for
            // IMAGE.
            iconParameter = addNewParameter(instance, "ICON", "", "", "ICONc", "ICONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_APPEARANCE, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.URN);
            enabledParameter = addNewParameter(instance, "ENABLED", "", "", "ENABLEDc", "ENABLEDd", 1, true, GroupsMetadataProvider.PGR_ITEM_APPEARANCE, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "X", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.BOOL);
            // CAPTION_VISIBLE is the only registration in group PGR_ITEM_INNER_APPEARANCE.
            captionVisibleParameter = addNewParameter(instance, "CAPTION_VISIBLE", "", "", "CAPTION_VISIBLEc", "CAPTION_VISIBLEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_INNER_APPEARANCE, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.BOOL);
            imageParameter = addNewParameter(instance, "IMAGE", "", "", "IMAGEc", "IMAGEd", 1, true, GroupsMetadataProvider.PGR_ITEM_APPEARANCE, dramevel.ip.bi.metadata.MdParameterCategory.ATOMIC, "", dramevel.ip.bi.metadata.MdParameterF4Type.NONE, dramevel.ip.bi.metadata.MdParameterType.URN);
            // Called last, because it reads NAMED_PROPERTY, NAMED_PROPERTY_LIST, NAME and VALUE
            // through their properties. All four fields are assigned by this point.
            createParameterReferencesAndValues();
        }

        /// <summary>
        /// Ignores the receiver and returns the static instance. Even a separately constructed
        /// BaseMetadataProvider therefore reports the shared, fully registered one.
        /// </summary>
        public override dramevel.ip.bi.web.metadata.definition.AbstractMetadataProvider getMdInstance()
        {
            // The cast only widens to the declared return type.
            return (dramevel.ip.bi.web.metadata.definition.AbstractMetadataProvider)instance;
        }

        /// <summary>
        /// The override is empty, so nothing is released and the static fields keep their
        /// parameters. A later getMdInstance or property read returns the same populated objects.
        /// </summary>
        public override void destroy()
        {
        }
    }
}
