namespace dramevel.ip.bi.shared;

using System;
using dramevel.ip.bi.shared;
using dramevel.ip.bi.@base.service.resource;

/// <summary>
/// Holds only static members; the public constructor exists, but no instance state is ever used.
/// Static field initializers run once, in textual order, before the first read of any static field.
/// That order is why every folder prefix must be declared above the fields that append to it. A
/// field read before its own initializer has run would still be null.
/// </summary>
public class SharedMimes: java.lang.Object {
	/// <summary>
	/// The base prefix for all portal image locations below: TYPE_PORTAL_MIME followed by the root
	/// path returned by getMimeRootPath. The root path is read only once, when the type
	/// initializes, so a root path that changes or becomes available later is not picked up.
	/// TYPE_PORTAL_MIME is a const, so it can be used here even though it is declared further down.
	/// If getMimeRootPath throws at this point, the runtime reports a TypeInitializationException,
	/// and every later use of this class fails.
	/// </summary>
	internal static string typeBiMime = new java.lang.StringBuilder(TYPE_PORTAL_MIME).append(getMimeRootPath()).ToString();
	/// <summary>
	/// Folder prefix for action icons such as window, undo, save and clipboard. Like the other
	/// folder prefixes, it is private and serves only as a building block for the public locations.
	/// The literal has no leading slash, so the joined path is well formed only when the root path
	/// is empty or ends with a separator.
	/// </summary>
	private static string ACTIVITY_ICONS = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/activities/").ToString();
	/// <summary>
	/// Folder prefix for element icons. These are the object-type images (cubes, folders, reports,
	/// relational objects), error markers and calendar navigation. File names in this folder mostly
	/// use mixed case, which is preserved exactly.
	/// </summary>
	private static string ELEMENT_ICONS = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/elements/").ToString();
	/// <summary>
	/// Folder prefix for generic layout images: pixel, lines, bars, hover arrows and the loading
	/// animation.
	/// </summary>
	private static string GENERIC_ICONS = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/generic/").ToString();
	/// <summary>
	/// Base folder for selection operator icons. It is used only through the include and exclude
	/// subfolders derived from it below, never directly for a file.
	/// </summary>
	private static string OPERATORS_ICONS = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/operators/").ToString();
	/// <summary>
	/// Folder prefix for page layout template previews, together with the web analyzer image.
	/// </summary>
	private static string TEMPLATE_IMAGES = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/templates/").ToString();
	/// <summary>
	/// Folder prefix shared by both the "subitem" and the "itemGroup" images, despite their
	/// different field prefixes.
	/// </summary>
	private static string SUBITEM_ICONS = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/subitems/").ToString();
	/// <summary>
	/// Folder prefix for chart type images. Each chart field below appends a file name named after
	/// the chart type.
	/// </summary>
	private static string CHART_ICONS = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/chart/").ToString();
	/// <summary>
	/// Folder prefix for the four sort state images.
	/// </summary>
	private static string SORT_ICONS = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/sort/").ToString();
	/// <summary>
	/// Folder prefix for the hierarchy images. These come in three sets of four directions (plain,
	/// universal and no-default), plus one leaf image.
	/// </summary>
	private static string HIERARCHY_ICONS = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/hierarchy/").ToString();
	/// <summary>
	/// Unlike the other prefixes, this one appends a path outside "base/images/". It points into a
	/// resources folder under the variable screen dialog, but it still starts from the same base
	/// prefix.
	/// </summary>
	private static string VARSCREEN_ICONS = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("web.ui.dialogs.variablescreen/resources/images/").ToString();
	/// <summary>
	/// Subfolder "blue/" of the operator folder. Every including-operator icon (file names starting
	/// "S_B_" or "ST_NODE") is read from here. It must stay declared after OPERATORS_ICONS, because
	/// it reads that field during initialization.
	/// </summary>
	private static string OPERATORS_ICONS_INCLUDE = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS)).append("blue/").ToString();
	/// <summary>
	/// Subfolder "red/" of the operator folder, holding the excluding-operator icons whose file
	/// names mostly start with "S_BR". It depends on OPERATORS_ICONS being initialized first,
	/// exactly as the include folder does.
	/// </summary>
	private static string OPERATORS_ICONS_EXCLUDE = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS)).append("red/").ToString();
	/// <summary>
	/// Folder prefix for status LEDs and trend arrows. These are exposed below as the ALERT_ and
	/// TREND_ properties.
	/// </summary>
	private static string EXCEPTIONS_ICONS = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/exceptions/").ToString();
	/// <summary>
	/// Folder prefix for background patterns. It is used only through the "modern/" subfolder
	/// declared near the end of the fields.
	/// </summary>
	private static string PATTERNS = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/patterns/").ToString();
	internal static string hierarchyLeaf = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append(
			"hierarchy_leaf.gif").ToString();
	internal static string hierarchyTop = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append("hierarchy_top.gif").ToString();
	internal static string hierarchyBottom = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append("hierarchy_bottom.gif").ToString();
	internal static string hierarchyLeft = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append("hierarchy_left.gif").ToString();
	internal static string hierarchyRight = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append("hierarchy_right.gif").ToString();
	/// <summary>
	/// The universal set uses the file stem "hieruni_" but the same four directions and folder as
	/// the plain hierarchy set above.
	/// </summary>
	internal static string hierarchyUniversalTop = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append("hieruni_top.gif").ToString();
	internal static string hierarchyUniversalBottom = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append("hieruni_bottom.gif")
			.ToString();
	internal static string hierarchyUniversalLeft = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append("hieruni_left.gif").ToString();
	internal static string hierarchyUniversalRight = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append("hieruni_right.gif").ToString();
	/// <summary>
	/// The third direction set, with the file stem "hiernodefault_". Its four fields are exposed
	/// through the HIERARCHY_NO_DEFAULT_ properties.
	/// </summary>
	internal static string hierarchyNoDefaultTop = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append("hiernodefault_top.gif").ToString();
	internal static string hierarchyNoDefaultBottom = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append("hiernodefault_bottom.gif")
			.ToString();
	internal static string hierarchyNoDefaultLeft = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append("hiernodefault_left.gif").ToString();
	internal static string hierarchyNoDefaultRight = new java.lang.StringBuilder(java.lang.String.valueOf(HIERARCHY_ICONS)).append("hiernodefault_right.gif")
			.ToString();
	/// <summary>
	/// Generic images; further generic fields (microdot, bars, hover arrows) are declared further
	/// down, among the element and sort images.
	/// </summary>
	internal static string loadingAni = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("loading_ani.gif").ToString();
	internal static string pixel = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("pixel.gif").ToString();
	internal static string vline = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("vline.gif").ToString();
	/// <summary>
	/// The field name and the file name differ ("pdfhierarchydist.gif"), so search by the file name
	/// when tracing this image on disk.
	/// </summary>
	internal static string pdfHierarchyDistance = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("pdfhierarchydist.gif").ToString();
	internal static string dropOut = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("dropout.gif").ToString();
	/// <summary>
	/// Action images start here; most of the remaining entries up to queryProperties are read from
	/// the activities folder.
	/// </summary>
	internal static string windowShrink = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("window_shrink.gif").ToString();
	internal static string windowEnlarge = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("window_enlarge.gif").ToString();
	internal static string windowClose = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("window_close.gif").ToString();
	internal static string settings = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("settings.gif").ToString();
	internal static string help = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("help.gif").ToString();
	internal static string undo = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("undo.gif").ToString();
	internal static string redo = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("redo.gif").ToString();
	internal static string open = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("open.gif").ToString();
	internal static string close = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("close.gif").ToString();
	internal static string save = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("save.gif").ToString();
	/// <summary>
	/// The size is encoded only in the file name. Nothing here checks the actual image dimensions.
	/// </summary>
	internal static string saveFancy48x48 = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append(
			"save_fancy_48x48.gif").ToString();
	internal static string saveAs = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("saveas.gif").ToString();
	internal static string fullsizeFancy48x48 = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("fullsize_fancy_48x48.gif")
			.ToString();
	internal static string print = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("print.gif").ToString();
	internal static string clipboard = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("clipboard.gif").ToString();
	/// <summary>
	/// A separate image for the empty clipboard state. The two clipboard images are not derived
	/// from each other.
	/// </summary>
	internal static string clipboardEmpty = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("clipboard_empty.gif").ToString();
	/// <summary>
	/// The plain and the 14x14 variants are separate literal file names, and so are the
	/// broken-document pair below. Renaming one does not rename the other.
	/// </summary>
	internal static string documentKm = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("document_km.gif").ToString();
	internal static string documentKm14x14 = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("document_km_14x14.gif")
			.ToString();
	internal static string locked = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("locked.gif").ToString();
	internal static string brokenDocumentKm = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("broken_document_km.gif")
			.ToString();
	internal static string brokenDocumentKm14x14 = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append(
			"broken_document_km_14x14.gif").ToString();
	/// <summary>
	/// The file name carries an "_on" suffix that the field and property names do not show.
	/// </summary>
	internal static string techNames = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("techname_on.gif").ToString();
	/// <summary>
	/// The file is "edit_readwrite.gif", not "edit.gif".
	/// </summary>
	internal static string edit = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("edit_readwrite.gif").ToString();
	internal static string deleteCross = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("delete_cross.gif").ToString();
	internal static string f4 = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("f4.gif").ToString();
	internal static string filter = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("filter.gif").ToString();
	internal static string activeFilter = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("active_filter.gif").ToString();
	internal static string cut = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("cut.gif").ToString();
	internal static string copy = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("copy.gif").ToString();
	internal static string paste = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("paste.gif").ToString();
	internal static string run = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("run.gif").ToString();
	/// <summary>
	/// The field is named query, but the file is "newquery.gif".
	/// </summary>
	internal static string query = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("newquery.gif").ToString();
	internal static string adhoc = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("adhoc.gif").ToString();
	/// <summary>
	/// Named newIcon because "new" is a C# keyword. The public property is still called NEW.
	/// </summary>
	internal static string newIcon = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("new.gif").ToString();
	internal static string headMenu = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("headmenu.gif").ToString();
	internal static string web = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("web.gif").ToString();
	/// <summary>
	/// TRASHBIN maps to the large file, and TRASHBIN_SMALL to the small one.
	/// </summary>
	internal static string trashBin = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("trashbin_large.gif").ToString();
	internal static string trashBinSmall = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("trashbin_small.gif").ToString();
	internal static string broadcasting = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("broadcasting.gif").ToString();
	internal static string chart = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("chart.gif").ToString();
	internal static string bookmark = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("bookmark.gif").ToString();
	internal static string excel = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("excel.gif").ToString();
	internal static string csv = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("csv.gif").ToString();
	internal static string exceptions = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("exceptions.gif").ToString();
	internal static string conditions = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("conditions.gif").ToString();
	internal static string variables = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("variables.gif").ToString();
	internal static string queryProperties = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("queryprop.gif").ToString();
	/// <summary>
	/// Element images begin here; note the mixed-case file names such as "ErrorRed.gif", which must
	/// match the stored files as written.
	/// </summary>
	internal static string errorRed = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("ErrorRed.gif").ToString();
	internal static string errorYellow = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("ErrorYellow.gif").ToString();
	/// <summary>
	/// The file is "EdisonLamp.gif", which does not follow the field name.
	/// </summary>
	internal static string lamp = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("EdisonLamp.gif").ToString();
	internal static string history = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("History.gif").ToString();
	internal static string infoArea = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("InfoArea.gif").ToString();
	internal static string pdf = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("pdf.gif").ToString();
	internal static string queryView = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("QueryView.gif").ToString();
	internal static string characteristic = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("Characteristic.gif").ToString();
	internal static string queryStructure = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("QueryStructure.gif").ToString();
	/// <summary>
	/// The field member points at "KeyfigureMetadata.gif"; the names do not line up.
	/// </summary>
	internal static string member = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("KeyfigureMetadata.gif").ToString();
	internal static string folderClose = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("FolderClose.gif").ToString();
	internal static string folderOpen = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("FolderOpen.gif").ToString();
	/// <summary>
	/// Unlike its neighbours in this folder, this file name starts in lower case. Its disabled
	/// variant below follows the same naming as getDisabled would produce.
	/// </summary>
	internal static string folderUp = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("folderUp.gif").ToString();
	/// <summary>
	/// Equals getDisabled(folderUp): "folderUp.gif" loses ".gif" and gains "_disabled.gif". The
	/// value is still stored as its own literal, though.
	/// </summary>
	internal static string folderUpDisabled = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("folderUp_disabled.gif").ToString();
	/// <summary>
	/// The field externalCube points at "VirtualCube.gif".
	/// </summary>
	internal static string externalCube = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("VirtualCube.gif").ToString();
	internal static string document = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("Document.gif").ToString();
	internal static string documentHtml = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("DocumentHTML.gif").ToString();
	internal static string report = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("Report.gif").ToString();
	internal static string workbook = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("Workbook.gif").ToString();
	internal static string relCatalog = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("RelationalCatalog.gif").ToString();
	internal static string relSchema = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("RelationalSchema.gif").ToString();
	internal static string relTable = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("RelationalTable.gif").ToString();
	internal static string planningFunction = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("plse.gif").ToString();
	internal static string planningSequence = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("plsq.gif").ToString();
	internal static string aggr = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("aggr.gif").ToString();
	internal static string infoCube = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("InfoCubeBasic.gif").ToString();
	internal static string infoObject = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("InfoObjectCHA.gif").ToString();
	internal static string infoSet = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("InfoSet.gif").ToString();
	internal static string multiProvider = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("MultiProvider.gif").ToString();
	/// <summary>
	/// The field odso points at "ODS.gif".
	/// </summary>
	internal static string odso = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("ODS.gif").ToString();
	/// <summary>
	/// The calendar navigation images live in the element folder and use the "dn_" file stem.
	/// </summary>
	internal static string calMonthPrevious = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("dn_prev_item.gif").ToString();
	internal static string calMonthNext = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("dn_next_item.gif").ToString();
	internal static string calYearPrevious = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("dn_prev_year.gif").ToString();
	internal static string calYearNext = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("dn_next_year.gif").ToString();
	/// <summary>
	/// These element images for selection inclusion and exclusion are separate from the blue/red
	/// operator icon folders.
	/// </summary>
	internal static string selInclude = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("sel_include.gif").ToString();
	internal static string selExclude = new java.lang.StringBuilder(java.lang.String.valueOf(ELEMENT_ICONS)).append("sel_exclude.gif").ToString();
	/// <summary>
	/// This field appends to the generic folder again, even though it is declared among other
	/// groups. Only the folder prefix decides where an image lives, not where the field appears.
	/// </summary>
	internal static string microdot = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("microdot.gif").ToString();
	internal static string dragArea = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("dragarea.gif").ToString();
	internal static string horizontalBar = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("horizontalbar.gif").ToString();
	/// <summary>
	/// The file name "horizontal_separator1x2.gif" carries a size suffix that the field name omits.
	/// </summary>
	internal static string horizontalSeparator = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("horizontal_separator1x2.gif")
			.ToString();
	internal static string verticalBar = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("verticalbar.gif").ToString();
	/// <summary>
	/// The plain ARROW_ fields read "hoverarrow*" files, which are distinct from the SMART_HOVER_
	/// files further down, even though both are hover images.
	/// </summary>
	internal static string arrowLeft = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("hoverarrowleft.gif").ToString();
	internal static string arrowRight = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("hoverarrowright.gif").ToString();
	internal static string arrowTop = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("hoverarrowtop.gif").ToString();
	internal static string arrowBottom = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("hoverarrowbottom.gif").ToString();
	/// <summary>
	/// Sort images sit in their own folder. Besides these, the UR_ sort constants near the end
	/// point at style sheet resources instead of files.
	/// </summary>
	internal static string sortUndefined = new java.lang.StringBuilder(java.lang.String.valueOf(SORT_ICONS)).append("unsorted.gif").ToString();
	/// <summary>
	/// The file "unsortedNY.gif" is a second unsorted image, kept apart from "unsorted.gif".
	/// </summary>
	internal static string sortUndefinedNy = new java.lang.StringBuilder(java.lang.String.valueOf(SORT_ICONS)).append("unsortedNY.gif").ToString();
	internal static string sortAscending = new java.lang.StringBuilder(java.lang.String.valueOf(SORT_ICONS)).append("sort_asc.gif").ToString();
	internal static string sortDescending = new java.lang.StringBuilder(java.lang.String.valueOf(SORT_ICONS)).append("sort_desc.gif").ToString();
	internal static string smartHoverLeft = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("smart_hover_left.gif").ToString();
	internal static string smartHoverRight = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("smart_hover_right.gif").ToString();
	internal static string smartHoverTop = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("smart_hover_top.gif").ToString();
	internal static string smartHoverBottom = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("smart_hover_bottom.gif").ToString();
	internal static string smartHoverVerticalLine = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("smart_hover_vline.gif").ToString();
	internal static string smartHoverHorizontalLine = new java.lang.StringBuilder(java.lang.String.valueOf(GENERIC_ICONS)).append("smart_hover_hline.gif").ToString();
	/// <summary>
	/// Operator images come in include/exclude pairs: including files are read from "blue/" and
	/// named "S_B_…", while excluding files are read from "red/" and named "S_BR…". Keep each new
	/// pair on its matching folder, or it will resolve to the wrong color.
	/// </summary>
	internal static string operatorEqualIncluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_INCLUDE)).append("S_B_EQUA.gif").ToString();
	internal static string operatorEqualExcluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_EXCLUDE)).append("S_BREQUA.gif")
			.ToString();
	internal static string operatorNotEqualIncluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_INCLUDE)).append("S_B_NEQU.gif").ToString();
	internal static string operatorNotEqualExcluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_EXCLUDE)).append("S_BRNEQU.gif")
			.ToString();
	internal static string operatorGreaterInclude = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_INCLUDE)).append("S_B_GREA.gif").ToString();
	internal static string operatorGreaterExcluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_EXCLUDE)).append("S_BRGREA.gif")
			.ToString();
	internal static string operatorGreaterOrEqualIncluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_INCLUDE)).append("S_B_GREQ.gif").ToString();
	/// <summary>
	/// The node-equal pair is declared between the two greater-or-equal fields, and its file names
	/// end "_IN2" and "_EX". They are not built from one shared stem.
	/// </summary>
	internal static string operatorNodeEqualIncluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_INCLUDE)).append(
			"ST_NODE_FIX_EQ_IN2.gif").ToString();
	internal static string operatorNodeEqualExcluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_EXCLUDE)).append(
			"ST_NODE_FIX_EQ_EX.gif").ToString();
	internal static string operatorGreaterOrEqualExcluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_EXCLUDE)).append("S_BRGREQ.gif").ToString();
	internal static string operatorLowerInclude = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_INCLUDE)).append("S_B_LESS.gif").ToString();
	internal static string operatorLowerExcluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_EXCLUDE)).append("S_BRLESS.gif").ToString();
	internal static string operatorLowerOrEqualIncluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_INCLUDE)).append("S_B_LEEQ.gif").ToString();
	internal static string operatorLowerOrEqualExcluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_EXCLUDE)).append("S_BRLEEQ.gif")
			.ToString();
	internal static string operatorBetweenIncluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_INCLUDE)).append("S_B_IVIN.gif").ToString();
	internal static string operatorBetweenExcluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_EXCLUDE)).append("S_BRIVIN.gif")
			.ToString();
	/// <summary>
	/// The "S_B_PATT" / "S_BRPATT" pair completes the pattern scheme. Despite the Between in the
	/// field names, the files are the pattern images.
	/// </summary>
	internal static string operatorBetweenPatternIncluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_INCLUDE)).append("S_B_PATT.gif").ToString();
	internal static string operatorBetweenPatternExcluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_EXCLUDE)).append("S_BRPATT.gif")
			.ToString();
	internal static string operatorNotBetweenIncluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_INCLUDE)).append("S_B_IVEX.gif").ToString();
	internal static string operatorNotBetweenExcluding = new java.lang.StringBuilder(java.lang.String.valueOf(OPERATORS_ICONS_EXCLUDE)).append("S_BRIVEX.gif")
			.ToString();
	/// <summary>
	/// ALERT_GOOD, ALERT_CRITICAL and ALERT_BAD map to the green, yellow and red LED files
	/// respectively.
	/// </summary>
	internal static string alertGood = new java.lang.StringBuilder(java.lang.String.valueOf(EXCEPTIONS_ICONS)).append("led_green.gif").ToString();
	internal static string alertCritical = new java.lang.StringBuilder(java.lang.String.valueOf(EXCEPTIONS_ICONS)).append("led_yellow.gif").ToString();
	internal static string alertBad = new java.lang.StringBuilder(java.lang.String.valueOf(EXCEPTIONS_ICONS)).append("led_red.gif").ToString();
	/// <summary>
	/// Five trend images are used: up, down, constant, increasing and decreasing. Each is a
	/// separate file in the exceptions folder.
	/// </summary>
	internal static string trendUp = new java.lang.StringBuilder(java.lang.String.valueOf(EXCEPTIONS_ICONS)).append("trend_up.gif").ToString();
	internal static string trendDown = new java.lang.StringBuilder(java.lang.String.valueOf(EXCEPTIONS_ICONS)).append("trend_down.gif").ToString();
	internal static string trendConstant = new java.lang.StringBuilder(java.lang.String.valueOf(EXCEPTIONS_ICONS)).append("trend_constant.gif").ToString();
	internal static string trendIncreasing = new java.lang.StringBuilder(java.lang.String.valueOf(EXCEPTIONS_ICONS)).append("trend_increasing.gif").ToString();
	internal static string trendDecreasing = new java.lang.StringBuilder(java.lang.String.valueOf(EXCEPTIONS_ICONS)).append("trend_decreasing.gif")
			.ToString();
	/// <summary>
	/// Each move image has a stored "_disabled" twin. The twins are written out as literals, and
	/// they match what getDisabled would derive from the enabled location.
	/// </summary>
	internal static string moveUp = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("move_up_12.gif").ToString();
	internal static string moveUpDisabled = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("move_up_12_disabled.gif")
			.ToString();
	internal static string moveDown = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("move_down_12.gif").ToString();
	internal static string moveDownDisabled = new java.lang.StringBuilder(java.lang.String.valueOf(ACTIVITY_ICONS)).append("move_down_12_disabled.gif")
			.ToString();
	/// <summary>
	/// This location is built directly from the base prefix with an inline subpath, because no
	/// folder field exists for the tab images.
	/// </summary>
	internal static string tabClose = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/tab/close.gif").ToString();
	/// <summary>
	/// Layout template previews follow. Rows, columns and the header/footer/bar variants are each
	/// their own file; none are combined at runtime.
	/// </summary>
	internal static string layout1Row = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("Layout1Row.gif").ToString();
	internal static string layout2Rows = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("Layout2Rows.gif").ToString();
	internal static string layout3Rows = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("Layout3Rows.gif").ToString();
	internal static string layout4Rows = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("Layout4Rows.gif").ToString();
	internal static string layout1Col = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("Layout1Col.gif").ToString();
	internal static string layout2Cols = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("Layout2Cols.gif").ToString();
	internal static string layout3Cols = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("Layout3Cols.gif").ToString();
	internal static string layout4Cols = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("Layout4Cols.gif").ToString();
	internal static string layout2ColsWithHeader = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("Layout2ColsWithHeader.gif")
			.ToString();
	internal static string layout2ColsWithFooter = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("Layout2ColsWithFooter.gif")
			.ToString();
	internal static string layout3ColsWithHeader = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("Layout3ColsWithHeader.gif")
			.ToString();
	internal static string layout3ColsWithFooter = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("Layout3ColsWithFooter.gif")
			.ToString();
	internal static string layout2RowsWithLeftBar = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append(
			"Layout2RowsWithLeftBar.gif").ToString();
	internal static string layout2RowsWithRightBar = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append(
			"Layout2RowsWithRightBar.gif").ToString();
	internal static string layout3RowsWithLeftBar = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append(
			"Layout3RowsWithLeftBar.gif").ToString();
	internal static string layout3RowsWithRightBar = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append(
			"Layout3RowsWithRightBar.gif").ToString();
	/// <summary>
	/// The "Quadrat" layouts get seven variants, combining header, footer and left or right bar.
	/// Each has its own literal file name.
	/// </summary>
	internal static string layoutQuadrat = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("LayoutQuadrat.gif").ToString();
	internal static string layoutQuadratWithHeader = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append(
			"LayoutQuadratWithHeader.gif").ToString();
	internal static string layoutQuadratWithFooter = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append(
			"LayoutQuadratWithFooter.gif").ToString();
	internal static string layoutQuadratWithLeftBar = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append(
			"LayoutQuadratWithLeftBar.gif").ToString();
	internal static string layoutQuadratWithRightBar = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append(
			"LayoutQuadratWithRightBar.gif").ToString();
	internal static string layoutQuadratWithHeaderLeftBar = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append(
			"LayoutQuadratWithHeaderLeftBar.gif").ToString();
	internal static string layoutQuadratWithHeaderRightBar = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append(
			"LayoutQuadratWithHeaderRightBar.gif").ToString();
	internal static string layoutSixpack = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("LayoutSixpack.gif").ToString();
	internal static string layoutFloatingRows = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("LayoutFloatingRows.gif")
			.ToString();
	internal static string layoutFloatingColumns = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("LayoutFloatingCols.gif")
			.ToString();
	/// <summary>
	/// The web analyzer image is stored with the layout templates, in the same folder.
	/// </summary>
	internal static string webAnalyzer = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("WebAnalyzer.gif").ToString();
	internal static string layoutFullWidth = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("LayoutFullWidth.gif").ToString();
	internal static string layoutDetailNavFullWidth = new java.lang.StringBuilder(java.lang.String.valueOf(TEMPLATE_IMAGES)).append("LayoutDetailNavFullWidth.gif")
			.ToString();
	/// <summary>
	/// The subitem icons use "Icon" or "Group" file stems, all in the shared subitem folder.
	/// </summary>
	internal static string subitemFloatingColumnsIcon = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("LayoutFloatingColsIcon.gif")
			.ToString();
	internal static string subitemFloatingRowsIcon = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("LayoutFloatingRowsIcon.gif")
			.ToString();
	internal static string subitemFlexIcon = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("FlexIcon.gif").ToString();
	internal static string subitemGroupPrimaryColor = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("GroupPrimary.gif").ToString();
	internal static string subitemGroupSapColor = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("GroupSapColor.gif").ToString();
	internal static string subitemGroupModern = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("GroupModern.gif").ToString();
	/// <summary>
	/// The itemGroup fields use the same folder as the subitem fields. Their files all start with
	/// "ImageGroup".
	/// </summary>
	internal static string itemGroupUiControls = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("ImageGroupControls.gif")
			.ToString();
	internal static string itemGroupContainer = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("ImageGroupContainer.gif")
			.ToString();
	/// <summary>
	/// ITEM_GROUP_DATA points at "ImageGroupTable.gif", and ITEM_GROUP_CHARTS points at
	/// "ImageGroupChart.gif" (singular).
	/// </summary>
	internal static string itemGroupData = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("ImageGroupTable.gif").ToString();
	internal static string itemGroupFilter = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("ImageGroupFilter.gif").ToString();
	internal static string itemGroupMisc = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("ImageGroupMisc.gif").ToString();
	internal static string itemGroupCharts = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("ImageGroupChart.gif").ToString();
	internal static string itemGroupDocs = new java.lang.StringBuilder(java.lang.String.valueOf(SUBITEM_ICONS)).append("ImageGroupDocs.gif").ToString();
	/// <summary>
	/// Chart images are named after the chart type, in mixed case, under the chart folder.
	/// </summary>
	internal static string chartArea = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Area.gif").ToString();
	internal static string chartBar = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Bar.gif").ToString();
	internal static string chartColumns = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Columns.gif").ToString();
	internal static string chartDelta = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("DeltaChart.gif").ToString();
	internal static string chartDoughnut = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Doughnut.gif").ToString();
	internal static string chartGantt = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Gantt.gif").ToString();
	internal static string chartHeatmap = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("HeatMap.gif").ToString();
	internal static string chartHistogram = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Histogram.gif").ToString();
	internal static string chartLines = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Lines.gif").ToString();
	/// <summary>
	/// The file name is "MTA.gif", in capitals, while the field is chartMta.
	/// </summary>
	internal static string chartMta = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("MTA.gif").ToString();
	internal static string chartPie = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Pie.gif").ToString();
	internal static string chartPolar = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Polar.gif").ToString();
	internal static string chartPortfolio = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Portfolio.gif").ToString();
	internal static string chartProfileArea = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("ProfileArea.gif").ToString();
	internal static string chartProfiles = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Profiles.gif").ToString();
	internal static string chartRadar = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Radar.gif").ToString();
	internal static string chartScatter = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Scatter.gif").ToString();
	internal static string chartSpeedometer = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("Speedometer.gif").ToString();
	internal static string chartSplitPie = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("SplitPie.gif").ToString();
	internal static string chartTimeScatter = new java.lang.StringBuilder(java.lang.String.valueOf(CHART_ICONS)).append("TimeScatter.gif").ToString();
	/// <summary>
	/// This folder prefix is declared here rather than with the others, but it still comes before
	/// the map fields that read it. Moving it below them would leave those fields built on a null
	/// prefix.
	/// </summary>
	private static string MAP_ICONS = new java.lang.StringBuilder(java.lang.String.valueOf(typeBiMime)).append("base/images/map/").ToString();
	/// <summary>
	/// Map images use the "s_geo_" file stem. The zoom files are "zoin" and "zout", as written.
	/// </summary>
	internal static string mapWestLeft = new java.lang.StringBuilder(java.lang.String.valueOf(MAP_ICONS)).append("s_geo_west.gif").ToString();
	internal static string mapEastRight = new java.lang.StringBuilder(java.lang.String.valueOf(MAP_ICONS)).append("s_geo_east.gif").ToString();
	internal static string mapNorthUp = new java.lang.StringBuilder(java.lang.String.valueOf(MAP_ICONS)).append("s_geo_north.gif").ToString();
	internal static string mapSouthDown = new java.lang.StringBuilder(java.lang.String.valueOf(MAP_ICONS)).append("s_geo_south.gif").ToString();
	internal static string mapZoomIn = new java.lang.StringBuilder(java.lang.String.valueOf(MAP_ICONS)).append("s_geo_zoin.gif").ToString();
	internal static string mapZoomOut = new java.lang.StringBuilder(java.lang.String.valueOf(MAP_ICONS)).append("s_geo_zout.gif").ToString();
	internal static string mapFullExtent = new java.lang.StringBuilder(java.lang.String.valueOf(MAP_ICONS)).append("s_geo_full_extent.gif").ToString();
	internal static string mapPan = new java.lang.StringBuilder(java.lang.String.valueOf(MAP_ICONS)).append("s_geo_pan.gif").ToString();
	internal static string mapSelect = new java.lang.StringBuilder(java.lang.String.valueOf(MAP_ICONS)).append("s_geo_select.gif").ToString();
	/// <summary>
	/// The modern pattern subfolder is built on PATTERNS, which was initialized much earlier in the
	/// field list.
	/// </summary>
	private static string PATTERN_MODERN = new java.lang.StringBuilder(java.lang.String.valueOf(PATTERNS)).append("modern/").ToString();
	/// <summary>
	/// This is the only ".jpg" file here. getDisabled or getHover applied to it would still return
	/// a name ending in ".gif".
	/// </summary>
	internal static string patternModernBackground = new java.lang.StringBuilder(java.lang.String.valueOf(PATTERN_MODERN)).append("background_top.jpg").ToString();
	internal static string patternModernCornerTopLeft = new java.lang.StringBuilder(java.lang.String.valueOf(PATTERN_MODERN)).append("corner_top_left.gif").ToString();
	internal static string patternModernCornerTopRight = new java.lang.StringBuilder(java.lang.String.valueOf(PATTERN_MODERN)).append("corner_top_right.gif")
			.ToString();
	internal static string patternModernCornerBottomLeft = new java.lang.StringBuilder(java.lang.String.valueOf(PATTERN_MODERN)).append("corner_bottom_left.gif")
			.ToString();
	internal static string patternModernCornerBottomRight = new java.lang.StringBuilder(java.lang.String.valueOf(PATTERN_MODERN)).append("corner_bottom_right.gif")
			.ToString();
	internal static string patternModernLineTop = new java.lang.StringBuilder(java.lang.String.valueOf(PATTERN_MODERN)).append("line_top.gif").ToString();
	internal static string patternModernLineBottom = new java.lang.StringBuilder(java.lang.String.valueOf(PATTERN_MODERN)).append("line_bottom.gif").ToString();
	internal static string patternModernLineLeft = new java.lang.StringBuilder(java.lang.String.valueOf(PATTERN_MODERN)).append("line_left.gif").ToString();
	internal static string patternModernLineRight = new java.lang.StringBuilder(java.lang.String.valueOf(PATTERN_MODERN)).append("line_right.gif").ToString();
	/// <summary>
	/// Variable screen images use the "h_add" and "h_remove" stems, with "_all" variants, in the
	/// variable screen resource folder.
	/// </summary>
	internal static string personalizeIcon = new java.lang.StringBuilder(java.lang.String.valueOf(VARSCREEN_ICONS)).append("h_add.gif").ToString();
	internal static string unpersonalizeIcon = new java.lang.StringBuilder(java.lang.String.valueOf(VARSCREEN_ICONS)).append("h_remove.gif").ToString();
	internal static string personalizeAllIcon = new java.lang.StringBuilder(java.lang.String.valueOf(VARSCREEN_ICONS)).append("h_add_all.gif").ToString();
	internal static string unpersonalizeAllIcon = new java.lang.StringBuilder(java.lang.String.valueOf(VARSCREEN_ICONS)).append("h_remove_all.gif").ToString();
	/// <summary>
	/// The consts below are compile-time constants, copied into any code that uses them. They do
	/// not depend on the root path or on type initialization.
	/// </summary>
	public const string TYPE_CSS = "css://";
	/// <summary>
	/// Prefix for portal image locations. The base location at the top of the field list begins
	/// with it.
	/// </summary>
	public const string TYPE_PORTAL_MIME = "portalmime:///";
	public const string TYPE_ABAP_MIME = "bwmimerep://";
	public const string TYPE_UR = "ur://";
	/// <summary>
	/// The chart customizing folder and the default file are separate literals. Changing the folder
	/// here does not update CHARTCUSTOMIZING_DEFAULT.
	/// </summary>
	public const string CHARTCUSTOMIZING = "web.ui.items.chartitem/resources/xml/";
	public const string CHARTCUSTOMIZING_DEFAULT = "web.ui.items.chartitem/resources/xml/default.xml";
	/// <summary>
	/// These constants start with the TYPE_CSS prefix and name a style sheet class, not a file.
	/// </summary>
	public const string UR_UNSORTED = "css://urSTIconUnsorted";
	public const string UR_SORT_ASCENDING = "css://urSTIconSortAsc";
	public const string UR_SORT_DESCENDING = "css://urSTIconSortDesc";
	public const string UR_FILTER = "css://urSTFltIcon";
	public const string UR_HIERARCHY_LEAF = "ur:///treeview/ico12_treeleaf.gif";
	public const string UR_HIERARCHY_TOP = "ur:///geomap/ico12_north.gif";
	public const string UR_HIERARCHY_BOTTOM = "ur:///treeview/ico12_treebranch_open.gif";
	public const string UR_HIERARCHY_LEFT = "ur:///geomap/ico12_west.gif";
	public const string UR_HIERARCHY_RIGHT = "ur:///treeview/ico12_treebranch_closed.gif";
	public const string UR_DROP = "ur:///dragdrop/drop.gif";
	public const string UR_NO_DROP = "ur:///dragdrop/nodrop.gif";
	/// <summary>
	/// Four paging images for a table view: first page, last page, previous item and next item.
	/// </summary>
	public const string UR_FIRST_PAGE = "ur:///tableview/ico12_v_pag_first_page.gif";
	public const string UR_LAST_PAGE = "ur:///tableview/ico12_v_pag_last_page.gif";
	public const string UR_PREV_ITEM = "ur:///tableview/ico12_v_pag_prev_item.gif";
	public const string UR_NEXT_ITEM = "ur:///tableview/ico12_v_pag_next_item.gif";

	/// <summary>
	/// Returns the root path reported by the file reader service, or an empty string when the
	/// service instance is null. Each call queries the service again. The base location, however,
	/// keeps only the value seen during type initialization.
	/// </summary>
	public static string getMimeRootPath() {
		string mimeRootPath = "";
		// The service instance is obtained fresh on every call, so its availability can differ
		// between calls.
		IFileReader fileReader = FileReaderService.getInstance();
		if (fileReader != null) {
			mimeRootPath = fileReader.getMimeRootPath();
		}
		// A null returned by the service is passed on unchanged. When appended by
		// java.lang.StringBuilder during initialization, it would appear in the base location as
		// the text "null".
		return mimeRootPath;
	}

	/// <summary>
	/// Exposes the cached base location, not a fresh call to getMimeRootPath.
	/// </summary>
	public static string TYPE_BI_MIME {
		get => typeBiMime;
	}

	/// <summary>
	/// Like every property below, this getter returns the field's current value and performs no
	/// work of its own. All values were fixed when the type initialized.
	/// </summary>
	public static string HIERARCHY_LEAF {
		get => hierarchyLeaf;
	}

	public static string HIERARCHY_TOP {
		get => hierarchyTop;
	}

	public static string HIERARCHY_BOTTOM {
		get => hierarchyBottom;
	}

	public static string HIERARCHY_LEFT {
		get => hierarchyLeft;
	}

	public static string HIERARCHY_RIGHT {
		get => hierarchyRight;
	}

	public static string HIERARCHY_UNIVERSAL_TOP {
		get => hierarchyUniversalTop;
	}

	public static string HIERARCHY_UNIVERSAL_BOTTOM {
		get => hierarchyUniversalBottom;
	}

	public static string HIERARCHY_UNIVERSAL_LEFT {
		get => hierarchyUniversalLeft;
	}

	public static string HIERARCHY_UNIVERSAL_RIGHT {
		get => hierarchyUniversalRight;
	}

	public static string HIERARCHY_NO_DEFAULT_TOP {
		get => hierarchyNoDefaultTop;
	}

	public static string HIERARCHY_NO_DEFAULT_BOTTOM {
		get => hierarchyNoDefaultBottom;
	}

	public static string HIERARCHY_NO_DEFAULT_LEFT {
		get => hierarchyNoDefaultLeft;
	}

	public static string HIERARCHY_NO_DEFAULT_RIGHT {
		get => hierarchyNoDefaultRight;
	}

	/// <summary>
	/// The generic image properties, drawn from the generic folder.
	/// </summary>
	public static string LOADING_ANI {
		get => loadingAni;
	}

	public static string PIXEL {
		get => pixel;
	}

	public static string VLINE {
		get => vline;
	}

	public static string PDF_HIERARCHY_DISTANCE {
		get => pdfHierarchyDistance;
	}

	public static string DROP_OUT {
		get => dropOut;
	}

	/// <summary>
	/// The action image properties start here and run through QUERYPROPERTIES; all of them resolve
	/// into the activities folder.
	/// </summary>
	public static string WINDOW_SHRINK {
		get => windowShrink;
	}

	public static string WINDOW_ENLARGE {
		get => windowEnlarge;
	}

	public static string WINDOW_CLOSE {
		get => windowClose;
	}

	public static string SETTINGS {
		get => settings;
	}

	public static string HELP {
		get => help;
	}

	public static string UNDO {
		get => undo;
	}

	public static string REDO {
		get => redo;
	}

	public static string OPEN {
		get => open;
	}

	public static string CLOSE {
		get => close;
	}

	public static string SAVE {
		get => save;
	}

	public static string SAVE_FANCY_48x48 {
		get => saveFancy48x48;
	}

	public static string SAVE_AS {
		get => saveAs;
	}

	public static string FULLSIZE_FANCY_48x48 {
		get => fullsizeFancy48x48;
	}

	public static string PRINT {
		get => print;
	}

	public static string CLIPBOARD {
		get => clipboard;
	}

	public static string CLIPBOARD_EMPTY {
		get => clipboardEmpty;
	}

	public static string DOCUMENT_KM {
		get => documentKm;
	}

	public static string DOCUMENT_KM_14x14 {
		get => documentKm14x14;
	}

	public static string LOCKED {
		get => locked;
	}

	public static string BROKEN_DOCUMENT_KM {
		get => brokenDocumentKm;
	}

	public static string BROKEN_DOCUMENT_KM_14x14 {
		get => brokenDocumentKm14x14;
	}

	public static string TECHNAMES {
		get => techNames;
	}

	public static string EDIT {
		get => edit;
	}

	public static string DELETE_CROSS {
		get => deleteCross;
	}

	public static string F4 {
		get => f4;
	}

	public static string FILTER {
		get => filter;
	}

	public static string ACTIVE_FILTER {
		get => activeFilter;
	}

	public static string CUT {
		get => cut;
	}

	public static string COPY {
		get => copy;
	}

	public static string PASTE {
		get => paste;
	}

	public static string RUN {
		get => run;
	}

	public static string QUERY {
		get => query;
	}

	public static string ADHOC {
		get => adhoc;
	}

	/// <summary>
	/// The property NEW returns the field newIcon.
	/// </summary>
	public static string NEW {
		get => newIcon;
	}

	public static string HEADMENU {
		get => headMenu;
	}

	public static string WEB {
		get => web;
	}

	public static string TRASHBIN {
		get => trashBin;
	}

	public static string TRASHBIN_SMALL {
		get => trashBinSmall;
	}

	public static string BROADCASTING {
		get => broadcasting;
	}

	public static string CHART {
		get => chart;
	}

	public static string BOOKMARK {
		get => bookmark;
	}

	public static string EXCEL {
		get => excel;
	}

	public static string CSV {
		get => csv;
	}

	public static string EXCEPTIONS {
		get => exceptions;
	}

	public static string CONDITIONS {
		get => conditions;
	}

	public static string VARIABLES {
		get => variables;
	}

	public static string QUERYPROPERTIES {
		get => queryProperties;
	}

	/// <summary>
	/// The element image properties start here, ending with the selection include and exclude
	/// images.
	/// </summary>
	public static string ERROR_RED {
		get => errorRed;
	}

	public static string ERROR_YELLOW {
		get => errorYellow;
	}

	public static string LAMP {
		get => lamp;
	}

	public static string HISTORY {
		get => history;
	}

	public static string INFOAREA {
		get => infoArea;
	}

	public static string PDF {
		get => pdf;
	}

	public static string QUERY_VIEW {
		get => queryView;
	}

	public static string CHARACTERISTIC {
		get => characteristic;
	}

	public static string QUERYSTRUCTURE {
		get => queryStructure;
	}

	public static string MEMBER {
		get => member;
	}

	public static string FOLDER_CLOSE {
		get => folderClose;
	}

	public static string FOLDER_OPEN {
		get => folderOpen;
	}

	public static string FOLDER_UP {
		get => folderUp;
	}

	public static string FOLDER_UP_DISABLED {
		get => folderUpDisabled;
	}

	public static string EXTERNAL_CUBE {
		get => externalCube;
	}

	public static string DOCUMENT {
		get => document;
	}

	public static string DOCUMENT_HTML {
		get => documentHtml;
	}

	public static string REPORT {
		get => report;
	}

	public static string WORKBOOK {
		get => workbook;
	}

	public static string REL_CATALOG {
		get => relCatalog;
	}

	public static string REL_SCHEMA {
		get => relSchema;
	}

	public static string REL_TABLE {
		get => relTable;
	}

	public static string PLANNING_FUNCTION {
		get => planningFunction;
	}

	public static string PLANNING_SEQUENCE {
		get => planningSequence;
	}

	public static string AGGR {
		get => aggr;
	}

	public static string INFOCUBE {
		get => infoCube;
	}

	public static string INFOOBJECT {
		get => infoObject;
	}

	public static string INFOSET {
		get => infoSet;
	}

	public static string MULTIPROVIDER {
		get => multiProvider;
	}

	public static string ODSO {
		get => odso;
	}

	/// <summary>
	/// Calendar month and year navigation images; the field behind each one uses the "dn_" file
	/// stem.
	/// </summary>
	public static string CAL_MONTH_PREVIOUS {
		get => calMonthPrevious;
	}

	public static string CAL_MONTH_NEXT {
		get => calMonthNext;
	}

	public static string CAL_YEAR_PREVIOUS {
		get => calYearPrevious;
	}

	public static string CAL_YEAR_NEXT {
		get => calYearNext;
	}

	public static string SEL_INCLUDE {
		get => selInclude;
	}

	public static string SEL_EXCLUDE {
		get => selExclude;
	}

	public static string MICRODOT {
		get => microdot;
	}

	public static string DRAG_AREA {
		get => dragArea;
	}

	public static string HORIZONTAL_BAR {
		get => horizontalBar;
	}

	public static string HORIZONTAL_SEPARATOR {
		get => horizontalSeparator;
	}

	public static string VERTICAL_BAR {
		get => verticalBar;
	}

	public static string ARROW_LEFT {
		get => arrowLeft;
	}

	public static string ARROW_RIGHT {
		get => arrowRight;
	}

	public static string ARROW_TOP {
		get => arrowTop;
	}

	public static string ARROW_BOTTOM {
		get => arrowBottom;
	}

	/// <summary>
	/// The sort state properties. For style sheet sort images, use the UR_ constants instead.
	/// </summary>
	public static string SORT_UNDEFINED {
		get => sortUndefined;
	}

	public static string SORT_UNDEFINED_NY {
		get => sortUndefinedNy;
	}

	public static string SORT_ASCENDING {
		get => sortAscending;
	}

	public static string SORT_DESCENDING {
		get => sortDescending;
	}

	public static string SMART_HOVER_LEFT {
		get => smartHoverLeft;
	}

	public static string SMART_HOVER_RIGHT {
		get => smartHoverRight;
	}

	public static string SMART_HOVER_TOP {
		get => smartHoverTop;
	}

	public static string SMART_HOVER_BOTTOM {
		get => smartHoverBottom;
	}

	public static string SMART_HOVER_VERTICAL_LINE {
		get => smartHoverVerticalLine;
	}

	public static string SMART_HOVER_HORIZONTAL_LINE {
		get => smartHoverHorizontalLine;
	}

	/// <summary>
	/// The operator properties. Each INCLUDING/INCLUDE value points into "blue/", and each
	/// EXCLUDING value into "red/".
	/// </summary>
	public static string OPERATOR_EQUAL_INCLUDING {
		get => operatorEqualIncluding;
	}

	public static string OPERATOR_EQUAL_EXCLUDING {
		get => operatorEqualExcluding;
	}

	public static string OPERATOR_NOT_EQUAL_INCLUDING {
		get => operatorNotEqualIncluding;
	}

	public static string OPERATOR_NOT_EQUAL_EXCLUDING {
		get => operatorNotEqualExcluding;
	}

	public static string OPERATOR_GREATER_INCLUDE {
		get => operatorGreaterInclude;
	}

	public static string OPERATOR_GREATER_EXCLUDING {
		get => operatorGreaterExcluding;
	}

	public static string OPERATOR_GREATER_OR_EQUAL_INCLUDING {
		get => operatorGreaterOrEqualIncluding;
	}

	public static string OPERATOR_NODE_EQUAL_INCLUDING {
		get => operatorNodeEqualIncluding;
	}

	public static string OPERATOR_NODE_EQUAL_EXCLUDING {
		get => operatorNodeEqualExcluding;
	}

	public static string OPERATOR_GREATER_OR_EQUAL_EXCLUDING {
		get => operatorGreaterOrEqualExcluding;
	}

	public static string OPERATOR_LOWER_INCLUDE {
		get => operatorLowerInclude;
	}

	public static string OPERATOR_LOWER_EXCLUDING {
		get => operatorLowerExcluding;
	}

	public static string OPERATOR_LOWER_OR_EQUAL_INCLUDING {
		get => operatorLowerOrEqualIncluding;
	}

	public static string OPERATOR_LOWER_OR_EQUAL_EXCLUDING {
		get => operatorLowerOrEqualExcluding;
	}

	public static string OPERATOR_BETWEEN_INCLUDING {
		get => operatorBetweenIncluding;
	}

	public static string OPERATOR_BETWEEN_EXCLUDING {
		get => operatorBetweenExcluding;
	}

	public static string OPERATOR_BETWEEN_PATTERN_INCLUDING {
		get => operatorBetweenPatternIncluding;
	}

	public static string OPERATOR_BETWEEN_PATTERN_EXCLUDING {
		get => operatorBetweenPatternExcluding;
	}

	public static string OPERATOR_NOT_BETWEEN_INCLUDING {
		get => operatorNotBetweenIncluding;
	}

	public static string OPERATOR_NOT_BETWEEN_EXCLUDING {
		get => operatorNotBetweenExcluding;
	}

	/// <summary>
	/// The alert properties return the green, yellow and red LED images, in that order.
	/// </summary>
	public static string ALERT_GOOD {
		get => alertGood;
	}

	public static string ALERT_CRITICAL {
		get => alertCritical;
	}

	public static string ALERT_BAD {
		get => alertBad;
	}

	public static string TREND_UP {
		get => trendUp;
	}

	public static string TREND_DOWN {
		get => trendDown;
	}

	public static string TREND_CONSTANT {
		get => trendConstant;
	}

	public static string TREND_INCREASING {
		get => trendIncreasing;
	}

	public static string TREND_DECREASING {
		get => trendDecreasing;
	}

	/// <summary>
	/// The move properties. The disabled ones return stored literals rather than calling
	/// getDisabled.
	/// </summary>
	public static string MOVE_UP {
		get => moveUp;
	}

	public static string MOVE_UP_DISABLED {
		get => moveUpDisabled;
	}

	public static string MOVE_DOWN {
		get => moveDown;
	}

	public static string MOVE_DOWN_DISABLED {
		get => moveDownDisabled;
	}

	/// <summary>
	/// The tab close image, which comes from its own inline subpath rather than from a folder
	/// field.
	/// </summary>
	public static string TAB_CLOSE {
		get => tabClose;
	}

	/// <summary>
	/// The layout template preview properties, all within the template folder.
	/// </summary>
	public static string LAYOUT_1ROW {
		get => layout1Row;
	}

	public static string LAYOUT_2ROWS {
		get => layout2Rows;
	}

	public static string LAYOUT_3ROWS {
		get => layout3Rows;
	}

	public static string LAYOUT_4ROWS {
		get => layout4Rows;
	}

	public static string LAYOUT_1COL {
		get => layout1Col;
	}

	public static string LAYOUT_2COLS {
		get => layout2Cols;
	}

	public static string LAYOUT_3COLS {
		get => layout3Cols;
	}

	public static string LAYOUT_4COLS {
		get => layout4Cols;
	}

	public static string LAYOUT_2COLS_WITH_HEADER {
		get => layout2ColsWithHeader;
	}

	public static string LAYOUT_2COLS_WITH_FOOTER {
		get => layout2ColsWithFooter;
	}

	public static string LAYOUT_3COLS_WITH_HEADER {
		get => layout3ColsWithHeader;
	}

	public static string LAYOUT_3COLS_WITH_FOOTER {
		get => layout3ColsWithFooter;
	}

	public static string LAYOUT_2ROWS_WITH_LEFT_BAR {
		get => layout2RowsWithLeftBar;
	}

	public static string LAYOUT_2ROWS_WITH_RIGHT_BAR {
		get => layout2RowsWithRightBar;
	}

	public static string LAYOUT_3ROWS_WITH_LEFT_BAR {
		get => layout3RowsWithLeftBar;
	}

	public static string LAYOUT_3ROWS_WITH_RIGHT_BAR {
		get => layout3RowsWithRightBar;
	}

	public static string LAYOUT_QUADRAT {
		get => layoutQuadrat;
	}

	public static string LAYOUT_QUADRAT_WITH_HEADER {
		get => layoutQuadratWithHeader;
	}

	public static string LAYOUT_QUADRAT_WITH_FOOTER {
		get => layoutQuadratWithFooter;
	}

	public static string LAYOUT_QUADRAT_WITH_LEFT_BAR {
		get => layoutQuadratWithLeftBar;
	}

	public static string LAYOUT_QUADRAT_WITH_RIGHT_BAR {
		get => layoutQuadratWithRightBar;
	}

	public static string LAYOUT_QUADRAT_WITH_HEADER_LEFT_BAR {
		get => layoutQuadratWithHeaderLeftBar;
	}

	public static string LAYOUT_QUADRAT_WITH_HEADER_RIGHT_BAR {
		get => layoutQuadratWithHeaderRightBar;
	}

	public static string LAYOUT_SIXPACK {
		get => layoutSixpack;
	}

	public static string LAYOUT_FLOATING_ROWS {
		get => layoutFloatingRows;
	}

	public static string LAYOUT_FLOATING_COLUMNS {
		get => layoutFloatingColumns;
	}

	public static string WEB_ANALYZER {
		get => webAnalyzer;
	}

	public static string LAYOUT_FULL_WIDTH {
		get => layoutFullWidth;
	}

	public static string LAYOUT_DETAILNAV_FULL_WIDTH {
		get => layoutDetailNavFullWidth;
	}

	/// <summary>
	/// The subitem and item group properties, which share one folder.
	/// </summary>
	public static string SUBITEM_FLOATING_COLUMNS_ICON {
		get => subitemFloatingColumnsIcon;
	}

	public static string SUBITEM_FLOATING_ROWS_ICON {
		get => subitemFloatingRowsIcon;
	}

	public static string SUBITEM_FLEX_ICON {
		get => subitemFlexIcon;
	}

	public static string SUBITEM_GROUP_PRIMARY_COLOR {
		get => subitemGroupPrimaryColor;
	}

	public static string SUBITEM_GROUP_SAP_COLOR {
		get => subitemGroupSapColor;
	}

	public static string SUBITEM_GROUP_MODERN {
		get => subitemGroupModern;
	}

	public static string ITEM_GROUP_UICONTROLS {
		get => itemGroupUiControls;
	}

	public static string ITEM_GROUP_CONTAINER {
		get => itemGroupContainer;
	}

	public static string ITEM_GROUP_DATA {
		get => itemGroupData;
	}

	public static string ITEM_GROUP_FILTER {
		get => itemGroupFilter;
	}

	public static string ITEM_GROUP_MISC {
		get => itemGroupMisc;
	}

	public static string ITEM_GROUP_CHARTS {
		get => itemGroupCharts;
	}

	public static string ITEM_GROUP_DOCS {
		get => itemGroupDocs;
	}

	/// <summary>
	/// The chart type image properties.
	/// </summary>
	public static string CHART_AREA {
		get => chartArea;
	}

	public static string CHART_BAR {
		get => chartBar;
	}

	public static string CHART_COLUMNS {
		get => chartColumns;
	}

	public static string CHART_DELTA {
		get => chartDelta;
	}

	public static string CHART_DOUGHNUT {
		get => chartDoughnut;
	}

	public static string CHART_GANTT {
		get => chartGantt;
	}

	public static string CHART_HEATMAP {
		get => chartHeatmap;
	}

	public static string CHART_HISTOGRAM {
		get => chartHistogram;
	}

	public static string CHART_LINES {
		get => chartLines;
	}

	public static string CHART_MTA {
		get => chartMta;
	}

	public static string CHART_PIE {
		get => chartPie;
	}

	public static string CHART_POLAR {
		get => chartPolar;
	}

	public static string CHART_PORTFOLIO {
		get => chartPortfolio;
	}

	public static string CHART_PROFILE_AREA {
		get => chartProfileArea;
	}

	public static string CHART_PROFILES {
		get => chartProfiles;
	}

	public static string CHART_RADAR {
		get => chartRadar;
	}

	public static string CHART_SCATTER {
		get => chartScatter;
	}

	public static string CHART_SPEEDOMETER {
		get => chartSpeedometer;
	}

	public static string CHART_SPLIT_PIE {
		get => chartSplitPie;
	}

	public static string CHART_TIME_SCATTER {
		get => chartTimeScatter;
	}

	/// <summary>
	/// The map navigation properties, built on the late-declared map folder.
	/// </summary>
	public static string MAP_WEST_LEFT {
		get => mapWestLeft;
	}

	public static string MAP_EAST_RIGHT {
		get => mapEastRight;
	}

	public static string MAP_NORTH_UP {
		get => mapNorthUp;
	}

	public static string MAP_SOUTH_DOWN {
		get => mapSouthDown;
	}

	public static string MAP_ZOOM_IN {
		get => mapZoomIn;
	}

	public static string MAP_ZOOM_OUT {
		get => mapZoomOut;
	}

	public static string MAP_FULL_EXTENT {
		get => mapFullExtent;
	}

	public static string MAP_PAN {
		get => mapPan;
	}

	public static string MAP_SELECT {
		get => mapSelect;
	}

	/// <summary>
	/// The modern pattern properties; the background entry is a ".jpg" file and the rest are
	/// ".gif".
	/// </summary>
	public static string PATTERN_MODERN_BACKGROUND {
		get => patternModernBackground;
	}

	public static string PATTERN_MODERN_CORNER_TOP_LEFT {
		get => patternModernCornerTopLeft;
	}

	public static string PATTERN_MODERN_CORNER_TOP_RIGHT {
		get => patternModernCornerTopRight;
	}

	public static string PATTERN_MODERN_CORNER_BOTTOM_LEFT {
		get => patternModernCornerBottomLeft;
	}

	public static string PATTERN_MODERN_CORNER_BOTTOM_RIGHT {
		get => patternModernCornerBottomRight;
	}

	public static string PATTERN_MODERN_LINE_TOP {
		get => patternModernLineTop;
	}

	public static string PATTERN_MODERN_LINE_BOTTOM {
		get => patternModernLineBottom;
	}

	public static string PATTERN_MODERN_LINE_LEFT {
		get => patternModernLineLeft;
	}

	public static string PATTERN_MODERN_LINE_RIGHT {
		get => patternModernLineRight;
	}

	/// <summary>
	/// The variable screen personalization properties.
	/// </summary>
	public static string PERSONALIZE_ICON {
		get => personalizeIcon;
	}

	public static string UNPERSONALIZE_ICON {
		get => unpersonalizeIcon;
	}

	public static string PERSONALIZE_ALL_ICON {
		get => personalizeAllIcon;
	}

	public static string UNPERSONALIZE_ALL_ICON {
		get => unpersonalizeAllIcon;
	}

	/// <summary>
	/// Creates an instance with no state of its own. All useful members are static.
	/// </summary>
	public SharedMimes(): base() {
	}

	/// <summary>
	/// Cuts the location at its last '.' and appends "_disabled.gif". For example,
	/// ".../move_up_12.gif" becomes ".../move_up_12_disabled.gif", which matches the stored
	/// moveUpDisabled. The original extension is always replaced by ".gif".
	/// </summary>
	public static string getDisabled(string mime) {
		// If the string has no '.', lastIndexOf returns -1, and Java substring with an end of -1
		// throws. If the only '.' is in a folder name, the cut happens inside the path instead.
		return new java.lang.StringBuilder(java.lang.String.valueOf(java.lang.String.instancehelper_substring(mime, 0,
				java.lang.String.instancehelper_lastIndexOf(mime, 46)))).append("_disabled.gif").ToString();
	}

	/// <summary>
	/// Works the same way as getDisabled but appends "_hover.gif". For example, ".../folderUp.gif"
	/// becomes ".../folderUp_hover.gif". No hover file is listed among the fields, so the result is
	/// only a derived name.
	/// </summary>
	public static string getHover(string mime) {
		// The same cut as in getDisabled: it keeps everything before the last '.', and a string
		// with no '.' throws.
		return new java.lang.StringBuilder(java.lang.String.valueOf(java.lang.String.instancehelper_substring(mime, 0,
				java.lang.String.instancehelper_lastIndexOf(mime, 46)))).append("_hover.gif").ToString();
	}
}
