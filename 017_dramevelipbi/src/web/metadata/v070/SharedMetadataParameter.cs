/*
 * Holds a catalogue of metadata parameter objects in static fields and exposes the named ones
 * through read-only static properties. Each property getter returns its backing field exactly as
 * stored. The getters neither create nor check a value, so a caller sees whatever code in the
 * assembly last assigned to the internal field, or null before any assignment. The getters carry
 * IKVM's HideFromJava attribute, which leaves them out of the Java view of the class, and the
 * class extends IKVM's java.lang.Object, so it also sits in the Java type hierarchy.
 * MetadataVersion is a const, so assemblies that use it compile the "7.0" string into their own
 * code and pick up a change only when they are rebuilt.
 */
using java;
using IKVM.Attributes;
using System;
using System.Diagnostics;
using dramevel.ip.bi.web.metadata.impl;
namespace dramevel.ip.bi.web.metadata.v070{
    /// <summary>
    /// A collection of metadata parameters.
    /// </summary>
    public partial class SharedMetadataParameter : java.lang.Object {
        /// <summary>
        /// Backs CHARACTERISTIC. Like every named field down to _columns, it is static, so a single
        /// value is shared by all callers of the class. It is also internal, so any code in the
        /// same assembly can replace it. The public property only reads the field, which gives code
        /// outside the assembly read-only access.
        /// </summary>
        internal static IMetadataParameter _characteristic;
        /// <summary>
        /// Backs ACTIVE, a separate field from _enabled and _state below, so assigning one leaves
        /// the others unchanged.
        /// </summary>
        internal static IMetadataParameter _active;
        /// <summary>
        /// Backs INITIAL_DRILL_LEVEL, although the property's doc-comment calls it InitialDrilling.
        /// Search for the property name, not the doc wording, to find its users.
        /// </summary>
        internal static IMetadataParameter _initialDrillLevel;
        /// <summary>
        /// Backs HIERARCHY_NAME. It is stored apart from _hierarchyId, so the two values are set
        /// and read independently.
        /// </summary>
        internal static IMetadataParameter _hierarchyName;
        /// <summary>
        /// Backs VERSION and holds a parameter object. It is distinct from the MetadataVersion
        /// string constant, which is a compile-time "7.0" string and cannot be reassigned.
        /// </summary>
        internal static IMetadataParameter _version;
        /// <summary>
        /// Backs HIERARCHY_ID. No getter derives it from _hierarchyName or the reverse, so each
        /// must be assigned on its own.
        /// </summary>
        internal static IMetadataParameter _hierarchyId;
        /// <summary>
        /// Backs DUEDATE. The property name has no underscore between the words, unlike the other
        /// multi-word properties, so a search for DUE_DATE will not find its callers.
        /// </summary>
        internal static IMetadataParameter _dueDate;
        /// <summary>
        /// Backs RESULT_ALIGNMENT, independent of _resultRefreshMode despite the shared prefix.
        /// </summary>
        internal static IMetadataParameter _resultAlignment;
        /// <summary>
        /// Backs DATA_CELL.
        /// </summary>
        internal static IMetadataParameter _dataCell;
        /// <summary>
        /// Backs CHARACTERISTIC_MEMBER, a field separate from _characteristic, so replacing one has
        /// no effect on what the other property returns.
        /// </summary>
        internal static IMetadataParameter _characteristicMember;
        /// <summary>
        /// Backs MEMBER_NAME.
        /// </summary>
        internal static IMetadataParameter _memberName;
        /// <summary>
        /// Backs INFO_OBJECT.
        /// </summary>
        internal static IMetadataParameter _infoObject;
        /// <summary>
        /// Backs RESULT_REFRESH_MODE.
        /// </summary>
        internal static IMetadataParameter _resultRefreshMode;
        /// <summary>
        /// Backs TYPE. This is a parameter object with the same name as a common word; it is
        /// unrelated to System.Type or to _passiveType and _updateType below.
        /// </summary>
        internal static IMetadataParameter _type;
        /// <summary>
        /// Backs INIT_PARAMETERS, which is one parameter object despite the plural name.
        /// </summary>
        internal static IMetadataParameter _initParameters;
        /// <summary>
        /// Backs WEB_ITEM.
        /// </summary>
        internal static IMetadataParameter _webItem;
        /// <summary>
        /// Backs BI_ADVANCED. It sits next to _biAdvancedOld but is a different field, and nothing
        /// in the getters links the two values.
        /// </summary>
        internal static IMetadataParameter _biAdvanced;
        /// <summary>
        /// Backs BI_ADVANCED_OLD. Reading it returns only what was stored here and never falls back
        /// to _biAdvanced when this field is null.
        /// </summary>
        internal static IMetadataParameter _biAdvancedOld;
        /// <summary>
        /// Backs GENERIC_ID.
        /// </summary>
        internal static IMetadataParameter _genericId;
        /// <summary>
        /// Backs PASSIVE_ID. Like the other passive fields that follow, it is an independent static
        /// slot with its own public getter.
        /// </summary>
        internal static IMetadataParameter _passiveId;
        /// <summary>
        /// Backs PASSIVE_ID_OLD. As with the BI_ADVANCED pair, this field and _passiveId are
        /// separate, and assigning one leaves the other as it was.
        /// </summary>
        internal static IMetadataParameter _passiveIdOld;
        /// <summary>
        /// Backs PASSIVE_NAME.
        /// </summary>
        internal static IMetadataParameter _passiveName;
        /// <summary>
        /// Backs PASSIVE_INDEX. The field holds a parameter object, not a number, so any index
        /// value lives inside whatever object is stored here.
        /// </summary>
        internal static IMetadataParameter _passiveIndex;
        /// <summary>
        /// Backs PASSIVE_SUB_INDEX, stored separately from _passiveIndex.
        /// </summary>
        internal static IMetadataParameter _passiveSubIndex;
        /// <summary>
        /// Backs PASSIVE_VALUE.
        /// </summary>
        internal static IMetadataParameter _passiveValue;
        /// <summary>
        /// Backs PASSIVE_TYPE.
        /// </summary>
        internal static IMetadataParameter _passiveType;
        /// <summary>
        /// Backs UPDATE_TYPE.
        /// </summary>
        internal static IMetadataParameter _updateType;
        /// <summary>
        /// Backs NONE. This is a parameter object, not a flag. A null here means only that nothing
        /// has been assigned yet, and callers should not read it as "none".
        /// </summary>
        internal static IMetadataParameter _none;
        /// <summary>
        /// Backs ALL, again a parameter object rather than a collection. Reading it never
        /// enumerates the other fields.
        /// </summary>
        internal static IMetadataParameter _all;
        /// <summary>
        /// Backs STATE.
        /// </summary>
        internal static IMetadataParameter _state;
        /// <summary>
        /// Backs SUPER_STATE. It has no link to _state, so the getter for one never consults the
        /// other.
        /// </summary>
        internal static IMetadataParameter _superState;
        /// <summary>
        /// Backs TEXT_WRAPPING.
        /// </summary>
        internal static IMetadataParameter _textWrapping;
        /// <summary>
        /// Backs RENDER_AS_TEXT.
        /// </summary>
        internal static IMetadataParameter _renderAsText;
        /// <summary>
        /// Backs DEBUG_MODE, whose doc-comment calls it Debug.
        /// </summary>
        internal static IMetadataParameter _debugMode;
        /// <summary>
        /// Backs VERBOSE_MODE, whose doc-comment calls it Verbose.
        /// </summary>
        internal static IMetadataParameter _verboseMode;
        /// <summary>
        /// Backs SCRIPT.
        /// </summary>
        internal static IMetadataParameter _script;
        /// <summary>
        /// Backs SCRIPT_CONTENT, a field separate from _script.
        /// </summary>
        internal static IMetadataParameter _scriptContent;
        /// <summary>
        /// Backs DRAGDROP_ENABLED, whose doc-comment calls it Dragdrop.
        /// </summary>
        internal static IMetadataParameter _dragdropEnabled;
        /// <summary>
        /// Backs TEXT_CONTENT, whose doc-comment calls it Text. Keep this in mind when matching the
        /// docs against _textPresentation and _textMaxlength.
        /// </summary>
        internal static IMetadataParameter _textContent;
        /// <summary>
        /// Backs TEXT_PRESENTATION.
        /// </summary>
        internal static IMetadataParameter _textPresentation;
        /// <summary>
        /// Backs ENABLED, independent of _active and _dragdropEnabled.
        /// </summary>
        internal static IMetadataParameter _enabled;
        /// <summary>
        /// Backs TOOLTIP.
        /// </summary>
        internal static IMetadataParameter _tooltip;
        /// <summary>
        /// Backs ALL_VALUES_ENTRY_INCLUDED, a field separate from _all.
        /// </summary>
        internal static IMetadataParameter _allValuesEntryIncluded;
        /// <summary>
        /// Backs TEXT_MAXLENGTH. Any length limit is carried by the stored object, not by this
        /// field's type.
        /// </summary>
        internal static IMetadataParameter _textMaxlength;
        /// <summary>
        /// Backs VISIBLE_ITEMS, unrelated by code to _visible.
        /// </summary>
        internal static IMetadataParameter _visibleItems;
        /// <summary>
        /// Backs ROW_INDEX. It is paired by name with _columnIndex, but the two are assigned and
        /// read separately.
        /// </summary>
        internal static IMetadataParameter _rowIndex;
        /// <summary>
        /// Backs COLUMN_INDEX, which is distinct from the _columns field at the end of the named
        /// group.
        /// </summary>
        internal static IMetadataParameter _columnIndex;
        /// <summary>
        /// Backs DATA_BINDING_TYPE.
        /// </summary>
        internal static IMetadataParameter _dataBindingType;
        /// <summary>
        /// Backs QUERY_VIEW_LIST, which is one parameter object despite the list name.
        /// </summary>
        internal static IMetadataParameter _queryViewList;
        /// <summary>
        /// Backs ENTRIES_MAXCOUNT.
        /// </summary>
        internal static IMetadataParameter _entriesMaxcount;
        /// <summary>
        /// Backs DATA_READ_MODE.
        /// </summary>
        internal static IMetadataParameter _dataReadMode;
        /// <summary>
        /// Backs LABEL_VISIBLE. It is stored apart from _label, so clearing the label object does
        /// not touch this one.
        /// </summary>
        internal static IMetadataParameter _labelVisible;
        /// <summary>
        /// Backs LABEL.
        /// </summary>
        internal static IMetadataParameter _label;
        /// <summary>
        /// Backs ONLY_VALUES.
        /// </summary>
        internal static IMetadataParameter _onlyValues;
        /// <summary>
        /// Backs VISIBLE. This field and _visibility below are two separate slots with two separate
        /// getters, so a change to one is not reflected in the other.
        /// </summary>
        internal static IMetadataParameter _visible;
        /// <summary>
        /// Backs VISIBILITY.
        /// </summary>
        internal static IMetadataParameter _visibility;
        /// <summary>
        /// Backs VISIBLE_ONLY_IN_EDIT_MODE, whose doc-comment calls it VisibleInEditModeOnly.
        /// </summary>
        internal static IMetadataParameter _visibleOnlyInEditMode;
        /// <summary>
        /// Backs ALLOW_EDIT.
        /// </summary>
        internal static IMetadataParameter _allowEdit;
        /// <summary>
        /// Backs WIDTH. It is independent of _fullWidth, so the two can hold unrelated objects.
        /// </summary>
        internal static IMetadataParameter _width;
        /// <summary>
        /// Backs HEIGHT, independent of _fullHeight.
        /// </summary>
        internal static IMetadataParameter _height;
        /// <summary>
        /// Backs FULL_WIDTH.
        /// </summary>
        internal static IMetadataParameter _fullWidth;
        /// <summary>
        /// Backs FULL_HEIGHT.
        /// </summary>
        internal static IMetadataParameter _fullHeight;
        /// <summary>
        /// Backs STYLE.
        /// </summary>
        internal static IMetadataParameter _style;
        /// <summary>
        /// Backs CAPTION_VISIBLE, stored separately from _caption.
        /// </summary>
        internal static IMetadataParameter _captionVisible;
        /// <summary>
        /// Backs CAPTION.
        /// </summary>
        internal static IMetadataParameter _caption;
        /// <summary>
        /// Backs EXPANDED.
        /// </summary>
        internal static IMetadataParameter _expanded;
        /// <summary>
        /// Backs IS_INITIAL.
        /// </summary>
        internal static IMetadataParameter _isInitial;
        /// <summary>
        /// Backs TRAY_SETTINGS, a separate field from _withTray.
        /// </summary>
        internal static IMetadataParameter _traySettings;
        /// <summary>
        /// Backs WITH_TRAY.
        /// </summary>
        internal static IMetadataParameter _withTray;
        /// <summary>
        /// Backs COLUMNS, the last field in this declaration that has a public getter. Fields from
        /// here on are reachable only inside the assembly, or inside the class for the private
        /// array.
        /// </summary>
        internal static IMetadataParameter _columns;
        /// <summary>
        /// Starts the numbered fields, which run from _parameter070 to _parameter519. They are
        /// internal statics with no public property in this declaration, so code outside the
        /// assembly cannot read them through this class. Like the named fields, each defaults to
        /// null until assigned.
        /// </summary>
        internal static IMetadataParameter _parameter070;
        internal static IMetadataParameter _parameter071;
        internal static IMetadataParameter _parameter072;
        internal static IMetadataParameter _parameter073;
        internal static IMetadataParameter _parameter074;
        internal static IMetadataParameter _parameter075;
        internal static IMetadataParameter _parameter076;
        internal static IMetadataParameter _parameter077;
        internal static IMetadataParameter _parameter078;
        internal static IMetadataParameter _parameter079;
        internal static IMetadataParameter _parameter080;
        internal static IMetadataParameter _parameter081;
        internal static IMetadataParameter _parameter082;
        internal static IMetadataParameter _parameter083;
        internal static IMetadataParameter _parameter084;
        internal static IMetadataParameter _parameter085;
        internal static IMetadataParameter _parameter086;
        internal static IMetadataParameter _parameter087;
        internal static IMetadataParameter _parameter088;
        internal static IMetadataParameter _parameter089;
        internal static IMetadataParameter _parameter090;
        internal static IMetadataParameter _parameter091;
        internal static IMetadataParameter _parameter092;
        internal static IMetadataParameter _parameter093;
        internal static IMetadataParameter _parameter094;
        internal static IMetadataParameter _parameter095;
        internal static IMetadataParameter _parameter096;
        internal static IMetadataParameter _parameter097;
        internal static IMetadataParameter _parameter098;
        internal static IMetadataParameter _parameter099;
        internal static IMetadataParameter _parameter100;
        internal static IMetadataParameter _parameter101;
        internal static IMetadataParameter _parameter102;
        internal static IMetadataParameter _parameter103;
        internal static IMetadataParameter _parameter104;
        internal static IMetadataParameter _parameter105;
        internal static IMetadataParameter _parameter106;
        internal static IMetadataParameter _parameter107;
        internal static IMetadataParameter _parameter108;
        internal static IMetadataParameter _parameter109;
        internal static IMetadataParameter _parameter110;
        /// <summary>
        /// _parameter111 is declared with the concrete MetadataParameterDefinition type instead of
        /// the IMetadataParameter interface. Code that reads it can use that class's members
        /// without a cast, and any assignment must supply a MetadataParameterDefinition or a
        /// subclass.
        /// </summary>
        internal static MetadataParameterDefinition _parameter111;
        /// <summary>
        /// The numbered fields return to the IMetadataParameter interface type here, so any
        /// implementation of that interface can be stored in them.
        /// </summary>
        internal static IMetadataParameter _parameter112;
        internal static IMetadataParameter _parameter113;
        internal static IMetadataParameter _parameter114;
        internal static IMetadataParameter _parameter115;
        internal static IMetadataParameter _parameter116;
        internal static IMetadataParameter _parameter117;
        internal static IMetadataParameter _parameter118;
        internal static IMetadataParameter _parameter119;
        internal static IMetadataParameter _parameter120;
        internal static IMetadataParameter _parameter121;
        internal static IMetadataParameter _parameter122;
        internal static IMetadataParameter _parameter123;
        internal static IMetadataParameter _parameter124;
        internal static IMetadataParameter _parameter125;
        internal static IMetadataParameter _parameter126;
        internal static IMetadataParameter _parameter127;
        internal static IMetadataParameter _parameter128;
        internal static IMetadataParameter _parameter129;
        internal static IMetadataParameter _parameter130;
        internal static IMetadataParameter _parameter131;
        internal static IMetadataParameter _parameter132;
        internal static IMetadataParameter _parameter133;
        internal static IMetadataParameter _parameter134;
        internal static IMetadataParameter _parameter135;
        internal static IMetadataParameter _parameter136;
        internal static IMetadataParameter _parameter137;
        internal static IMetadataParameter _parameter138;
        internal static IMetadataParameter _parameter139;
        internal static IMetadataParameter _parameter140;
        internal static IMetadataParameter _parameter141;
        internal static IMetadataParameter _parameter142;
        internal static IMetadataParameter _parameter143;
        internal static IMetadataParameter _parameter144;
        internal static IMetadataParameter _parameter145;
        internal static IMetadataParameter _parameter146;
        internal static IMetadataParameter _parameter147;
        internal static IMetadataParameter _parameter148;
        internal static IMetadataParameter _parameter149;
        internal static IMetadataParameter _parameter150;
        internal static IMetadataParameter _parameter151;
        internal static IMetadataParameter _parameter152;
        internal static IMetadataParameter _parameter153;
        internal static IMetadataParameter _parameter154;
        internal static IMetadataParameter _parameter155;
        internal static IMetadataParameter _parameter156;
        internal static IMetadataParameter _parameter157;
        internal static IMetadataParameter _parameter158;
        internal static IMetadataParameter _parameter159;
        internal static IMetadataParameter _parameter160;
        internal static IMetadataParameter _parameter161;
        /// <summary>
        /// _parameter162 through _parameter168 form a run of seven consecutive fields typed as the
        /// concrete MetadataParameterDefinition. As with _parameter111, assignments to these must
        /// supply that class or a subclass.
        /// </summary>
        internal static MetadataParameterDefinition _parameter162;
        internal static MetadataParameterDefinition _parameter163;
        internal static MetadataParameterDefinition _parameter164;
        internal static MetadataParameterDefinition _parameter165;
        internal static MetadataParameterDefinition _parameter166;
        internal static MetadataParameterDefinition _parameter167;
        internal static MetadataParameterDefinition _parameter168;
        /// <summary>
        /// From _parameter169 onward, every numbered field is typed as IMetadataParameter again.
        /// </summary>
        internal static IMetadataParameter _parameter169;
        internal static IMetadataParameter _parameter170;
        internal static IMetadataParameter _parameter171;
        internal static IMetadataParameter _parameter172;
        internal static IMetadataParameter _parameter173;
        internal static IMetadataParameter _parameter174;
        internal static IMetadataParameter _parameter175;
        internal static IMetadataParameter _parameter176;
        internal static IMetadataParameter _parameter177;
        internal static IMetadataParameter _parameter178;
        internal static IMetadataParameter _parameter179;
        internal static IMetadataParameter _parameter180;
        internal static IMetadataParameter _parameter181;
        internal static IMetadataParameter _parameter182;
        internal static IMetadataParameter _parameter183;
        internal static IMetadataParameter _parameter184;
        internal static IMetadataParameter _parameter185;
        internal static IMetadataParameter _parameter186;
        internal static IMetadataParameter _parameter187;
        internal static IMetadataParameter _parameter188;
        internal static IMetadataParameter _parameter189;
        internal static IMetadataParameter _parameter190;
        internal static IMetadataParameter _parameter191;
        internal static IMetadataParameter _parameter192;
        internal static IMetadataParameter _parameter193;
        internal static IMetadataParameter _parameter194;
        internal static IMetadataParameter _parameter195;
        internal static IMetadataParameter _parameter196;
        internal static IMetadataParameter _parameter197;
        internal static IMetadataParameter _parameter198;
        internal static IMetadataParameter _parameter199;
        internal static IMetadataParameter _parameter200;
        internal static IMetadataParameter _parameter201;
        internal static IMetadataParameter _parameter202;
        internal static IMetadataParameter _parameter203;
        internal static IMetadataParameter _parameter204;
        internal static IMetadataParameter _parameter205;
        internal static IMetadataParameter _parameter206;
        internal static IMetadataParameter _parameter207;
        internal static IMetadataParameter _parameter208;
        internal static IMetadataParameter _parameter209;
        internal static IMetadataParameter _parameter210;
        internal static IMetadataParameter _parameter211;
        internal static IMetadataParameter _parameter212;
        internal static IMetadataParameter _parameter213;
        internal static IMetadataParameter _parameter214;
        internal static IMetadataParameter _parameter215;
        internal static IMetadataParameter _parameter216;
        internal static IMetadataParameter _parameter217;
        internal static IMetadataParameter _parameter218;
        /// <summary>
        /// This is the one private field in the class. Only code inside SharedMetadataParameter,
        /// including its other partial declarations, can reach it. It holds an array reference, so
        /// code that obtains the reference can change elements in place, and every holder of that
        /// reference sees the change. The field is null until assigned, and an assigned empty array
        /// has Length zero.
        /// </summary>
        private static IMetadataParameter[] RANGE_SELECTION_MEMBER_CHILDREN;
        /// <summary>
        /// The numbered fields resume at _parameter219 right after the array, so the numbering of
        /// the fields skips nothing across the array declaration.
        /// </summary>
        internal static IMetadataParameter _parameter219;
        internal static IMetadataParameter _parameter220;
        internal static IMetadataParameter _parameter221;
        internal static IMetadataParameter _parameter222;
        internal static IMetadataParameter _parameter223;
        internal static IMetadataParameter _parameter224;
        internal static IMetadataParameter _parameter225;
        internal static IMetadataParameter _parameter226;
        internal static IMetadataParameter _parameter227;
        internal static IMetadataParameter _parameter228;
        internal static IMetadataParameter _parameter229;
        internal static IMetadataParameter _parameter230;
        internal static IMetadataParameter _parameter231;
        internal static IMetadataParameter _parameter232;
        internal static IMetadataParameter _parameter233;
        internal static IMetadataParameter _parameter234;
        internal static IMetadataParameter _parameter235;
        internal static IMetadataParameter _parameter236;
        internal static IMetadataParameter _parameter237;
        internal static IMetadataParameter _parameter238;
        internal static IMetadataParameter _parameter239;
        internal static IMetadataParameter _parameter240;
        internal static IMetadataParameter _parameter241;
        internal static IMetadataParameter _parameter242;
        internal static IMetadataParameter _parameter243;
        internal static IMetadataParameter _parameter244;
        internal static IMetadataParameter _parameter245;
        internal static IMetadataParameter _parameter246;
        internal static IMetadataParameter _parameter247;
        internal static IMetadataParameter _parameter248;
        internal static IMetadataParameter _parameter249;
        internal static IMetadataParameter _parameter250;
        internal static IMetadataParameter _parameter251;
        internal static IMetadataParameter _parameter252;
        internal static IMetadataParameter _parameter253;
        internal static IMetadataParameter _parameter254;
        internal static IMetadataParameter _parameter255;
        internal static IMetadataParameter _parameter256;
        internal static IMetadataParameter _parameter257;
        internal static IMetadataParameter _parameter258;
        internal static IMetadataParameter _parameter259;
        internal static IMetadataParameter _parameter260;
        internal static IMetadataParameter _parameter261;
        internal static IMetadataParameter _parameter262;
        internal static IMetadataParameter _parameter263;
        internal static IMetadataParameter _parameter264;
        internal static IMetadataParameter _parameter265;
        internal static IMetadataParameter _parameter266;
        internal static IMetadataParameter _parameter267;
        internal static IMetadataParameter _parameter268;
        internal static IMetadataParameter _parameter269;
        internal static IMetadataParameter _parameter270;
        internal static IMetadataParameter _parameter271;
        internal static IMetadataParameter _parameter272;
        internal static IMetadataParameter _parameter273;
        internal static IMetadataParameter _parameter274;
        internal static IMetadataParameter _parameter275;
        internal static IMetadataParameter _parameter276;
        internal static IMetadataParameter _parameter277;
        internal static IMetadataParameter _parameter278;
        internal static IMetadataParameter _parameter279;
        internal static IMetadataParameter _parameter280;
        internal static IMetadataParameter _parameter281;
        internal static IMetadataParameter _parameter282;
        internal static IMetadataParameter _parameter283;
        internal static IMetadataParameter _parameter284;
        internal static IMetadataParameter _parameter285;
        internal static IMetadataParameter _parameter286;
        internal static IMetadataParameter _parameter287;
        internal static IMetadataParameter _parameter288;
        internal static IMetadataParameter _parameter289;
        internal static IMetadataParameter _parameter290;
        internal static IMetadataParameter _parameter291;
        internal static IMetadataParameter _parameter292;
        internal static IMetadataParameter _parameter293;
        internal static IMetadataParameter _parameter294;
        internal static IMetadataParameter _parameter295;
        internal static IMetadataParameter _parameter296;
        internal static IMetadataParameter _parameter297;
        internal static IMetadataParameter _parameter298;
        internal static IMetadataParameter _parameter299;
        internal static IMetadataParameter _parameter300;
        internal static IMetadataParameter _parameter301;
        internal static IMetadataParameter _parameter302;
        internal static IMetadataParameter _parameter303;
        internal static IMetadataParameter _parameter304;
        internal static IMetadataParameter _parameter305;
        internal static IMetadataParameter _parameter306;
        internal static IMetadataParameter _parameter307;
        internal static IMetadataParameter _parameter308;
        internal static IMetadataParameter _parameter309;
        internal static IMetadataParameter _parameter310;
        internal static IMetadataParameter _parameter311;
        internal static IMetadataParameter _parameter312;
        internal static IMetadataParameter _parameter313;
        internal static IMetadataParameter _parameter314;
        internal static IMetadataParameter _parameter315;
        internal static IMetadataParameter _parameter316;
        internal static IMetadataParameter _parameter317;
        internal static IMetadataParameter _parameter318;
        internal static IMetadataParameter _parameter319;
        internal static IMetadataParameter _parameter320;
        internal static IMetadataParameter _parameter321;
        internal static IMetadataParameter _parameter322;
        internal static IMetadataParameter _parameter323;
        internal static IMetadataParameter _parameter324;
        internal static IMetadataParameter _parameter325;
        internal static IMetadataParameter _parameter326;
        internal static IMetadataParameter _parameter327;
        internal static IMetadataParameter _parameter328;
        internal static IMetadataParameter _parameter329;
        internal static IMetadataParameter _parameter330;
        internal static IMetadataParameter _parameter331;
        internal static IMetadataParameter _parameter332;
        internal static IMetadataParameter _parameter333;
        internal static IMetadataParameter _parameter334;
        internal static IMetadataParameter _parameter335;
        internal static IMetadataParameter _parameter336;
        internal static IMetadataParameter _parameter337;
        internal static IMetadataParameter _parameter338;
        internal static IMetadataParameter _parameter339;
        internal static IMetadataParameter _parameter340;
        internal static IMetadataParameter _parameter341;
        internal static IMetadataParameter _parameter342;
        internal static IMetadataParameter _parameter343;
        internal static IMetadataParameter _parameter344;
        internal static IMetadataParameter _parameter345;
        internal static IMetadataParameter _parameter346;
        internal static IMetadataParameter _parameter347;
        internal static IMetadataParameter _parameter348;
        internal static IMetadataParameter _parameter349;
        internal static IMetadataParameter _parameter350;
        internal static IMetadataParameter _parameter351;
        internal static IMetadataParameter _parameter352;
        internal static IMetadataParameter _parameter353;
        internal static IMetadataParameter _parameter354;
        internal static IMetadataParameter _parameter355;
        internal static IMetadataParameter _parameter356;
        internal static IMetadataParameter _parameter357;
        internal static IMetadataParameter _parameter358;
        internal static IMetadataParameter _parameter359;
        internal static IMetadataParameter _parameter360;
        internal static IMetadataParameter _parameter361;
        internal static IMetadataParameter _parameter362;
        internal static IMetadataParameter _parameter363;
        internal static IMetadataParameter _parameter364;
        internal static IMetadataParameter _parameter365;
        internal static IMetadataParameter _parameter366;
        internal static IMetadataParameter _parameter367;
        internal static IMetadataParameter _parameter368;
        internal static IMetadataParameter _parameter369;
        internal static IMetadataParameter _parameter370;
        internal static IMetadataParameter _parameter371;
        internal static IMetadataParameter _parameter372;
        internal static IMetadataParameter _parameter373;
        internal static IMetadataParameter _parameter374;
        internal static IMetadataParameter _parameter375;
        internal static IMetadataParameter _parameter376;
        internal static IMetadataParameter _parameter377;
        internal static IMetadataParameter _parameter378;
        internal static IMetadataParameter _parameter379;
        internal static IMetadataParameter _parameter380;
        internal static IMetadataParameter _parameter381;
        internal static IMetadataParameter _parameter382;
        internal static IMetadataParameter _parameter383;
        internal static IMetadataParameter _parameter384;
        internal static IMetadataParameter _parameter385;
        internal static IMetadataParameter _parameter386;
        internal static IMetadataParameter _parameter387;
        internal static IMetadataParameter _parameter388;
        internal static IMetadataParameter _parameter389;
        internal static IMetadataParameter _parameter390;
        internal static IMetadataParameter _parameter391;
        internal static IMetadataParameter _parameter392;
        internal static IMetadataParameter _parameter393;
        internal static IMetadataParameter _parameter394;
        internal static IMetadataParameter _parameter395;
        internal static IMetadataParameter _parameter396;
        internal static IMetadataParameter _parameter397;
        internal static IMetadataParameter _parameter398;
        internal static IMetadataParameter _parameter399;
        internal static IMetadataParameter _parameter400;
        internal static IMetadataParameter _parameter401;
        internal static IMetadataParameter _parameter402;
        internal static IMetadataParameter _parameter403;
        internal static IMetadataParameter _parameter404;
        internal static IMetadataParameter _parameter405;
        internal static IMetadataParameter _parameter406;
        internal static IMetadataParameter _parameter407;
        internal static IMetadataParameter _parameter408;
        internal static IMetadataParameter _parameter409;
        internal static IMetadataParameter _parameter410;
        internal static IMetadataParameter _parameter411;
        internal static IMetadataParameter _parameter412;
        internal static IMetadataParameter _parameter413;
        internal static IMetadataParameter _parameter414;
        internal static IMetadataParameter _parameter415;
        internal static IMetadataParameter _parameter416;
        internal static IMetadataParameter _parameter417;
        internal static IMetadataParameter _parameter418;
        internal static IMetadataParameter _parameter419;
        internal static IMetadataParameter _parameter420;
        internal static IMetadataParameter _parameter421;
        internal static IMetadataParameter _parameter422;
        internal static IMetadataParameter _parameter423;
        internal static IMetadataParameter _parameter424;
        internal static IMetadataParameter _parameter425;
        internal static IMetadataParameter _parameter426;
        internal static IMetadataParameter _parameter427;
        internal static IMetadataParameter _parameter428;
        internal static IMetadataParameter _parameter429;
        internal static IMetadataParameter _parameter430;
        internal static IMetadataParameter _parameter431;
        internal static IMetadataParameter _parameter432;
        internal static IMetadataParameter _parameter433;
        internal static IMetadataParameter _parameter434;
        internal static IMetadataParameter _parameter435;
        internal static IMetadataParameter _parameter436;
        internal static IMetadataParameter _parameter437;
        internal static IMetadataParameter _parameter438;
        internal static IMetadataParameter _parameter439;
        internal static IMetadataParameter _parameter440;
        internal static IMetadataParameter _parameter441;
        internal static IMetadataParameter _parameter442;
        internal static IMetadataParameter _parameter443;
        internal static IMetadataParameter _parameter444;
        internal static IMetadataParameter _parameter445;
        internal static IMetadataParameter _parameter446;
        internal static IMetadataParameter _parameter447;
        internal static IMetadataParameter _parameter448;
        internal static IMetadataParameter _parameter449;
        internal static IMetadataParameter _parameter450;
        internal static IMetadataParameter _parameter451;
        internal static IMetadataParameter _parameter452;
        internal static IMetadataParameter _parameter453;
        internal static IMetadataParameter _parameter454;
        internal static IMetadataParameter _parameter455;
        internal static IMetadataParameter _parameter456;
        internal static IMetadataParameter _parameter457;
        internal static IMetadataParameter _parameter458;
        internal static IMetadataParameter _parameter459;
        internal static IMetadataParameter _parameter460;
        internal static IMetadataParameter _parameter461;
        internal static IMetadataParameter _parameter462;
        internal static IMetadataParameter _parameter463;
        internal static IMetadataParameter _parameter464;
        internal static IMetadataParameter _parameter465;
        internal static IMetadataParameter _parameter466;
        internal static IMetadataParameter _parameter467;
        internal static IMetadataParameter _parameter468;
        internal static IMetadataParameter _parameter469;
        internal static IMetadataParameter _parameter470;
        internal static IMetadataParameter _parameter471;
        internal static IMetadataParameter _parameter472;
        internal static IMetadataParameter _parameter473;
        internal static IMetadataParameter _parameter474;
        internal static IMetadataParameter _parameter475;
        internal static IMetadataParameter _parameter476;
        internal static IMetadataParameter _parameter477;
        internal static IMetadataParameter _parameter478;
        internal static IMetadataParameter _parameter479;
        internal static IMetadataParameter _parameter480;
        internal static IMetadataParameter _parameter481;
        internal static IMetadataParameter _parameter482;
        internal static IMetadataParameter _parameter483;
        internal static IMetadataParameter _parameter484;
        internal static IMetadataParameter _parameter485;
        internal static IMetadataParameter _parameter486;
        internal static IMetadataParameter _parameter487;
        internal static IMetadataParameter _parameter488;
        internal static IMetadataParameter _parameter489;
        internal static IMetadataParameter _parameter490;
        internal static IMetadataParameter _parameter491;
        internal static IMetadataParameter _parameter492;
        internal static IMetadataParameter _parameter493;
        internal static IMetadataParameter _parameter494;
        internal static IMetadataParameter _parameter495;
        internal static IMetadataParameter _parameter496;
        internal static IMetadataParameter _parameter497;
        internal static IMetadataParameter _parameter498;
        internal static IMetadataParameter _parameter499;
        internal static IMetadataParameter _parameter500;
        internal static IMetadataParameter _parameter501;
        internal static IMetadataParameter _parameter502;
        internal static IMetadataParameter _parameter503;
        internal static IMetadataParameter _parameter504;
        internal static IMetadataParameter _parameter505;
        internal static IMetadataParameter _parameter506;
        internal static IMetadataParameter _parameter507;
        internal static IMetadataParameter _parameter508;
        internal static IMetadataParameter _parameter509;
        internal static IMetadataParameter _parameter510;
        internal static IMetadataParameter _parameter511;
        internal static IMetadataParameter _parameter512;
        internal static IMetadataParameter _parameter513;
        internal static IMetadataParameter _parameter514;
        internal static IMetadataParameter _parameter515;
        internal static IMetadataParameter _parameter516;
        internal static IMetadataParameter _parameter517;
        internal static IMetadataParameter _parameter518;
        /// <summary>
        /// _parameter519 is the last and highest-numbered field. Counting from _parameter070, the
        /// numbered run holds 450 fields, 8 of which use the concrete MetadataParameterDefinition
        /// type.
        /// </summary>
        internal static IMetadataParameter _parameter519;
        
        /// <summary>
        /// Metadata version "7.0".
        /// </summary>
        public const string MetadataVersion = "7.0";

        /// <summary>
        /// The MethodImpl NoInlining option stops the JIT from inlining calls to this method, so
        /// each call remains a real call in stack traces and profilers. SpecialName marks the
        /// member's name as special to tools that read the metadata. The method body is empty, so
        /// calling it has no effect beyond the call itself. Being public and static, it can be
        /// called from anywhere without an instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void Appended_method() {}
        
        /// <returns> the Characteristic </returns>
        /// <summary>
        /// Provides the Characteristic parameter.
        /// </summary>
        public static IMetadataParameter CHARACTERISTIC { [HideFromJava] get { return _characteristic; }}
        
        /// <returns> the Active </returns>
        /// <summary>
        /// Provides the Active parameter.
        /// </summary>
        public static IMetadataParameter ACTIVE { [HideFromJava] get { return _active; }}
        
        /// <returns> the InitialDrilling </returns>
        /// <summary>
        /// Provides the InitialDrilling parameter.
        /// </summary>
        public static IMetadataParameter INITIAL_DRILL_LEVEL { [HideFromJava] get { return _initialDrillLevel; }}
        
        /// <returns> the HierarchyName </returns>
        /// <summary>
        /// Provides the HierarchyName parameter.
        /// </summary>
        public static IMetadataParameter HIERARCHY_NAME { [HideFromJava] get { return _hierarchyName; }}
        
        /// <returns> the Version </returns>
        /// <summary>
        /// Provides the Version parameter.
        /// </summary>
        public static IMetadataParameter VERSION { [HideFromJava] get { return _version; }}
        
        /// <returns> the HierarchyID </returns>
        /// <summary>
        /// Provides the HierarchyID parameter.
        /// </summary>
        public static IMetadataParameter HIERARCHY_ID { [HideFromJava] get { return _hierarchyId; }}
        
        /// <returns> the DueDate </returns>
        /// <summary>
        /// Provides the DueDate parameter.
        /// </summary>
        public static IMetadataParameter DUEDATE { [HideFromJava] get { return _dueDate; }}
        
        /// <returns> the ResultAlignment </returns>
        /// <summary>
        /// Provides the ResultAlignment parameter.
        /// </summary>
        public static IMetadataParameter RESULT_ALIGNMENT { [HideFromJava] get { return _resultAlignment; }}
        
        /// <returns> the DataCell </returns>
        /// <summary>
        /// Provides the DataCell parameter.
        /// </summary>
        public static IMetadataParameter DATA_CELL { [HideFromJava] get { return _dataCell; }}
        
        /// <returns> the CharacteristicMember </returns>
        /// <summary>
        /// Provides the CharacteristicMember parameter.
        /// </summary>
        public static IMetadataParameter CHARACTERISTIC_MEMBER { [HideFromJava] get { return _characteristicMember; }}
        
        /// <returns> the MemberName </returns>
        /// <summary>
        /// Provides the MemberName parameter.
        /// </summary>
        public static IMetadataParameter MEMBER_NAME { [HideFromJava] get { return _memberName; }}
        
        /// <returns> the InfoObject </returns>
        /// <summary>
        /// Provides the InfoObject parameter.
        /// </summary>
        public static IMetadataParameter INFO_OBJECT { [HideFromJava] get { return _infoObject; }}
        
        /// <returns> the ResultRefreshMode </returns>
        /// <summary>
        /// Provides the ResultRefreshMode parameter.
        /// </summary>
        public static IMetadataParameter RESULT_REFRESH_MODE { [HideFromJava] get { return _resultRefreshMode; }}
        
        /// <returns> the Type </returns>
        /// <summary>
        /// Provides the Type parameter.
        /// </summary>
        public static IMetadataParameter TYPE { [HideFromJava] get { return _type; }}
        
        /// <returns> the InitParameters </returns>
        /// <summary>
        /// Provides the InitParameters parameter.
        /// </summary>
        public static IMetadataParameter INIT_PARAMETERS { [HideFromJava] get { return _initParameters; }}
        
        /// <returns> the WebItem </returns>
        /// <summary>
        /// Provides the WebItem parameter.
        /// </summary>
        public static IMetadataParameter WEB_ITEM { [HideFromJava] get { return _webItem; }}
        
        /// <returns> the BIAdvanced </returns>
        /// <summary>
        /// Provides the BIAdvanced parameter.
        /// </summary>
        public static IMetadataParameter BI_ADVANCED { [HideFromJava] get { return _biAdvanced; }}
        
        /// <returns> the BIAdvancedOld </returns>
        /// <summary>
        /// Provides the BIAdvancedOld parameter.
        /// </summary>
        public static IMetadataParameter BI_ADVANCED_OLD { [HideFromJava] get { return _biAdvancedOld; }}
        
        /// <returns> the GenericID </returns>
        /// <summary>
        /// Provides the GenericID parameter.
        /// </summary>
        public static IMetadataParameter GENERIC_ID { [HideFromJava] get { return _genericId; }}
        
        /// <returns> the PassiveID </returns>
        /// <summary>
        /// Provides the PassiveID parameter.
        /// </summary>
        public static IMetadataParameter PASSIVE_ID { [HideFromJava] get { return _passiveId; }}
        
        /// <returns> the PassiveIDOld </returns>
        /// <summary>
        /// Provides the PassiveIDOld parameter.
        /// </summary>
        public static IMetadataParameter PASSIVE_ID_OLD { [HideFromJava] get { return _passiveIdOld; }}
        
        /// <returns> the PassiveName </returns>
        /// <summary>
        /// Provides the PassiveName parameter.
        /// </summary>
        public static IMetadataParameter PASSIVE_NAME { [HideFromJava] get { return _passiveName; }}
        
        /// <returns> the PassiveIndex </returns>
        /// <summary>
        /// Provides the PassiveIndex parameter.
        /// </summary>
        public static IMetadataParameter PASSIVE_INDEX { [HideFromJava] get { return _passiveIndex; }}
        
        /// <returns> the PassiveSubIndex </returns>
        /// <summary>
        /// Provides the PassiveSubIndex parameter.
        /// </summary>
        public static IMetadataParameter PASSIVE_SUB_INDEX { [HideFromJava] get { return _passiveSubIndex; }}
        
        /// <returns> the PassiveValue </returns>
        /// <summary>
        /// Provides the PassiveValue parameter.
        /// </summary>
        public static IMetadataParameter PASSIVE_VALUE { [HideFromJava] get { return _passiveValue; }}
        
        /// <returns> the PassiveType </returns>
        /// <summary>
        /// Provides the PassiveType parameter.
        /// </summary>
        public static IMetadataParameter PASSIVE_TYPE { [HideFromJava] get { return _passiveType; }}
        
        /// <returns> the UpdateType </returns>
        /// <summary>
        /// Provides the UpdateType parameter.
        /// </summary>
        public static IMetadataParameter UPDATE_TYPE { [HideFromJava] get { return _updateType; }}
        
        /// <returns> the None </returns>
        /// <summary>
        /// Provides the None parameter.
        /// </summary>
        public static IMetadataParameter NONE { [HideFromJava] get { return _none; }}
        
        /// <returns> the All </returns>
        /// <summary>
        /// Provides the All parameter.
        /// </summary>
        public static IMetadataParameter ALL { [HideFromJava] get { return _all; }}
        
        /// <returns> the State </returns>
        /// <summary>
        /// Provides the State parameter.
        /// </summary>
        public static IMetadataParameter STATE { [HideFromJava] get { return _state; }}
        
        /// <returns> the SuperState </returns>
        /// <summary>
        /// Provides the SuperState parameter.
        /// </summary>
        public static IMetadataParameter SUPER_STATE { [HideFromJava] get { return _superState; }}
        
        /// <returns> the TextWrapping </returns>
        /// <summary>
        /// Provides the TextWrapping parameter.
        /// </summary>
        public static IMetadataParameter TEXT_WRAPPING { [HideFromJava] get { return _textWrapping; }}
        
        /// <returns> the RenderAsText </returns>
        /// <summary>
        /// Provides the RenderAsText parameter.
        /// </summary>
        public static IMetadataParameter RENDER_AS_TEXT { [HideFromJava] get { return _renderAsText; }}
        
        /// <returns> the Debug </returns>
        /// <summary>
        /// Provides the Debug parameter.
        /// </summary>
        public static IMetadataParameter DEBUG_MODE { [HideFromJava] get { return _debugMode; }}
        
        /// <returns> the Verbose </returns>
        /// <summary>
        /// Provides the Verbose parameter.
        /// </summary>
        public static IMetadataParameter VERBOSE_MODE { [HideFromJava] get { return _verboseMode; }}
        
        /// <returns> the Script </returns>
        /// <summary>
        /// Provides the Script parameter.
        /// </summary>
        public static IMetadataParameter SCRIPT { [HideFromJava] get { return _script; }}
        
        /// <returns> the ScriptContent </returns>
        /// <summary>
        /// Provides the ScriptContent parameter.
        /// </summary>
        public static IMetadataParameter SCRIPT_CONTENT { [HideFromJava] get { return _scriptContent; }}
        
        /// <returns> the Dragdrop </returns>
        /// <summary>
        /// Provides the Dragdrop parameter.
        /// </summary>
        public static IMetadataParameter DRAGDROP_ENABLED { [HideFromJava] get { return _dragdropEnabled; }}
        
        /// <returns> the Text </returns>
        /// <summary>
        /// Provides the Text parameter.
        /// </summary>
        public static IMetadataParameter TEXT_CONTENT { [HideFromJava] get { return _textContent; }}
        
        /// <returns> the TextPresentation </returns>
        /// <summary>
        /// Provides the TextPresentation parameter.
        /// </summary>
        public static IMetadataParameter TEXT_PRESENTATION { [HideFromJava] get { return _textPresentation; }}
        
        /// <returns> the Enabled </returns>
        /// <summary>
        /// Provides the Enabled parameter.
        /// </summary>
        public static IMetadataParameter ENABLED { [HideFromJava] get { return _enabled; }}
        
        /// <returns> the Tooltip </returns>
        /// <summary>
        /// Provides the Tooltip parameter.
        /// </summary>
        public static IMetadataParameter TOOLTIP { [HideFromJava] get { return _tooltip; }}
        
        /// <returns> the AllValuesEntryIncluded </returns>
        /// <summary>
        /// Provides the AllValuesEntryIncluded parameter.
        /// </summary>
        public static IMetadataParameter ALL_VALUES_ENTRY_INCLUDED { [HideFromJava] get { return _allValuesEntryIncluded; }}
        
        /// <returns> the TextMaxlength </returns>
        /// <summary>
        /// Provides the TextMaxlength parameter.
        /// </summary>
        public static IMetadataParameter TEXT_MAXLENGTH { [HideFromJava] get { return _textMaxlength; }}
        
        /// <returns> the VisibleItems </returns>
        /// <summary>
        /// Provides the VisibleItems parameter.
        /// </summary>
        public static IMetadataParameter VISIBLE_ITEMS { [HideFromJava] get { return _visibleItems; }}
        
        /// <returns> the RowIndex </returns>
        /// <summary>
        /// Provides the RowIndex parameter.
        /// </summary>
        public static IMetadataParameter ROW_INDEX { [HideFromJava] get { return _rowIndex; }}
        
        /// <returns> the ColumnIndex </returns>
        /// <summary>
        /// Provides the ColumnIndex parameter.
        /// </summary>
        public static IMetadataParameter COLUMN_INDEX { [HideFromJava] get { return _columnIndex; }}
        
        /// <returns> the DataBindingType </returns>
        /// <summary>
        /// Provides the DataBindingType parameter.
        /// </summary>
        public static IMetadataParameter DATA_BINDING_TYPE { [HideFromJava] get { return _dataBindingType; }}
        
        /// <returns> the QueryViewList </returns>
        /// <summary>
        /// Provides the QueryViewList parameter.
        /// </summary>
        public static IMetadataParameter QUERY_VIEW_LIST { [HideFromJava] get { return _queryViewList; }}
        
        /// <returns> the EntriesMaxcount </returns>
        /// <summary>
        /// Provides the EntriesMaxcount parameter.
        /// </summary>
        public static IMetadataParameter ENTRIES_MAXCOUNT { [HideFromJava] get { return _entriesMaxcount; }}
        
        /// <returns> the DataReadMode </returns>
        /// <summary>
        /// Provides the DataReadMode parameter.
        /// </summary>
        public static IMetadataParameter DATA_READ_MODE { [HideFromJava] get { return _dataReadMode; }}
        
        /// <returns> the LabelVisible </returns>
        /// <summary>
        /// Provides the LabelVisible parameter.
        /// </summary>
        public static IMetadataParameter LABEL_VISIBLE { [HideFromJava] get { return _labelVisible; }}
        
        /// <returns> the Label </returns>
        /// <summary>
        /// Provides the Label parameter.
        /// </summary>
        public static IMetadataParameter LABEL { [HideFromJava] get { return _label; }}
        
        /// <returns> the OnlyValues </returns>
        /// <summary>
        /// Provides the OnlyValues parameter.
        /// </summary>
        public static IMetadataParameter ONLY_VALUES { [HideFromJava] get { return _onlyValues; }}
        
        /// <returns> the Visible </returns>
        /// <summary>
        /// Provides the Visible parameter.
        /// </summary>
        public static IMetadataParameter VISIBLE { [HideFromJava] get { return _visible; }}
        
        /// <returns> the Visibility </returns>
        /// <summary>
        /// Provides the Visibility parameter.
        /// </summary>
        public static IMetadataParameter VISIBILITY { [HideFromJava] get { return _visibility; }}
        
        /// <returns> the VisibleInEditModeOnly </returns>
        /// <summary>
        /// Provides the VisibleInEditModeOnly parameter.
        /// </summary>
        public static IMetadataParameter VISIBLE_ONLY_IN_EDIT_MODE { [HideFromJava] get { return _visibleOnlyInEditMode; }}
        
        /// <returns> the AllowEdit </returns>
        /// <summary>
        /// Provides the AllowEdit parameter.
        /// </summary>
        public static IMetadataParameter ALLOW_EDIT { [HideFromJava] get { return _allowEdit; }}
        
        /// <returns> the Width </returns>
        /// <summary>
        /// Provides the Width parameter.
        /// </summary>
        public static IMetadataParameter WIDTH { [HideFromJava] get { return _width; }}
        
        /// <returns> the Height </returns>
        /// <summary>
        /// Provides the Height parameter.
        /// </summary>
        public static IMetadataParameter HEIGHT { [HideFromJava] get { return _height; }}
        
        /// <returns> the FullWidth </returns>
        /// <summary>
        /// Provides the FullWidth parameter.
        /// </summary>
        public static IMetadataParameter FULL_WIDTH { [HideFromJava] get { return _fullWidth; }}
        
        /// <returns> the FullHeight </returns>
        /// <summary>
        /// Provides the FullHeight parameter.
        /// </summary>
        public static IMetadataParameter FULL_HEIGHT { [HideFromJava] get { return _fullHeight; }}
        
        /// <returns> the Style </returns>
        /// <summary>
        /// Provides the Style parameter.
        /// </summary>
        public static IMetadataParameter STYLE { [HideFromJava] get { return _style; }}
        
        /// <returns> the CaptionVisible </returns>
        /// <summary>
        /// Provides the CaptionVisible parameter.
        /// </summary>
        public static IMetadataParameter CAPTION_VISIBLE { [HideFromJava] get { return _captionVisible; }}
        
        /// <returns> the Caption </returns>
        /// <summary>
        /// Provides the Caption parameter.
        /// </summary>
        public static IMetadataParameter CAPTION { [HideFromJava] get { return _caption; }}
        
        /// <returns> the Expanded </returns>
        /// <summary>
        /// Provides the Expanded parameter.
        /// </summary>
        public static IMetadataParameter EXPANDED { [HideFromJava] get { return _expanded; }}
        
        /// <returns> the IsInitial </returns>
        /// <summary>
        /// Provides the IsInitial parameter.
        /// </summary>
        public static IMetadataParameter IS_INITIAL { [HideFromJava] get { return _isInitial; }}
        
        /// <returns> the TraySettings </returns>
        /// <summary>
        /// Provides the TraySettings parameter.
        /// </summary>
        public static IMetadataParameter TRAY_SETTINGS { [HideFromJava] get { return _traySettings; }}
        
        /// <returns> the WithTray </returns>
        /// <summary>
        /// Provides the WithTray parameter.
        /// </summary>
        public static IMetadataParameter WITH_TRAY { [HideFromJava] get { return _withTray; }}
        
        /// <returns> the Columns </returns>
        /// <summary>
        /// Provides the Columns parameter.
        /// </summary>
        public static IMetadataParameter COLUMNS { [HideFromJava] get { return _columns; }}
        
    }
}
