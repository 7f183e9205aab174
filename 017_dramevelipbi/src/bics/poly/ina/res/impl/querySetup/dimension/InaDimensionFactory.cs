/*
 * Turns one dimension's JSON description into a poly dimension, built through a supplied
 * connection dimension factory. newDimension reads the name, description, read modes, axis, data
 * type and dimension type straight from the JSON. It builds attributes and presentations first,
 * because the hierarchy factory needs their hierarchy presentations and default hierarchy text
 * presentation. Result-set visibility comes from the Total entry of DefaultResultStructure, and
 * the nested Visibility enum maps it to visible aggregation types and a conditional flag. The JSON
 * object is kept for the factory's lifetime and read again on every call.
 */
using java.lang;
using java.util;

using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.conn.api.factory;
using dramevel.ip.bi.bics.poly.ina.res.api;
using dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.hierarchy;
using dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.presentation;
using dramevel.ip.bi.bics.poly.ina.res.impl.type;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension {


	public class InaDimensionFactory : Object {
		private readonly IJsonObject dimension;

		/// <summary>
		/// Each constant pairs a conditional flag with a list of visible aggregation types. VISIBLE
		/// and CONDITIONAL hold a single DEFAULT_AGGREGATION entry, while HIDDEN holds an empty
		/// list.
		/// </summary>
		internal sealed class Visibility : Enum {
			public static readonly Visibility VISIBLE = new Visibility("VISIBLE", 0, false, true);
			public static readonly Visibility HIDDEN = new Visibility("HIDDEN", 1, false, false);
			public static readonly Visibility CONDITIONAL = new Visibility("CONDITIONAL", 2, true, true);
			private static readonly Visibility[] allValues = new Visibility[]{VISIBLE, HIDDEN, CONDITIONAL};
			private readonly bool isConditionalVisibility;
			private readonly List visibleAggregationTypes;

			internal static List visibleAggregationTypesOf(Visibility visibility) {
				return visibility.visibleAggregationTypes;
			}

			internal static bool isConditionalVisibilityOf(Visibility visibility) {
				return visibility.isConditionalVisibility;
			}

			/// <summary>
			/// The lookup matches the exact constant name, so callers must upper-case first, as
			/// getResultSetVisibility does.
			/// </summary>
			public static Visibility valueOf(string name) {
				return (Visibility)(object)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Visibility).TypeHandle), name);
			}

			private Visibility(string name, int ordinal, bool conditional, bool visible) : base(name, ordinal) {
				isConditionalVisibility = conditional;
				if (visible) {
					visibleAggregationTypes = Collections.singletonList(PolyResultAggregationType.DEFAULT_AGGREGATION);
				}
				else {
					visibleAggregationTypes = Collections.emptyList();
				}
			}

			/// <summary>
			/// Returns a fresh copy, so callers cannot change the shared allValues array.
			/// </summary>
			public static Visibility[] values() {
				Visibility[] copy = new Visibility[allValues.Length];
				System2.arraycopy(allValues, 0, copy, 0, allValues.Length);
				return copy;
			}
		}

		public InaDimensionFactory(IJsonObject dimension) {
			this.dimension = dimension;
		}

		public virtual bool isGroup() {
			// A missing IsDimensionGroup flag counts as an ordinary dimension, so only an explicit
			// true yields true.
			return this.dimension.has("IsDimensionGroup") && this.dimension.getBoolean("IsDimensionGroup");
		}

		/// <summary>
		/// This is an exact, case-sensitive match on the AxisDefault value.
		/// </summary>
		public virtual bool isRepository() {
			return String.instancehelper_equals(this.dimension.getString("AxisDefault"), "Repository");
		}

		public virtual IPolyDimension newDimension(IConnDimensionFactory dimensionFactory) {
			return newDimension(dimensionFactory, Collections.emptyList());
		}

		/// <summary>
		/// The capabilities list is passed through unchanged to the connection factory.
		/// </summary>
		public virtual IPolyDimension newDimension(IConnDimensionFactory dimensionFactory, List capabilities) {
			string name = this.dimension.getString("Name");
			string description = this.dimension.getString("Description");
			bool hasDefaultReadMode = this.dimension.has("ResultSetMemberDefaultReadMode");
			bool hasSupportedReadModes = this.dimension.has("SupportedResultSetMemberReadModes");
			// A missing ResultSetMemberDefaultReadMode falls back to BOOKED.
			PolyReadMode defaultReadMode = !hasDefaultReadMode ? PolyReadMode.BOOKED : InaReadMode.of(this.dimension.getString("ResultSetMemberDefaultReadMode")).getPolyReadMode();
			// A missing key gives null, while a present but empty array gives an empty list, so
			// "not stated" stays distinct from "none supported".
			List supportedReadModes = !hasSupportedReadModes ? null : newSupportedReadModes(this.dimension.getJSONArray("SupportedResultSetMemberReadModes"));
			InaAxisType axisType = InaAxisType.of(this.dimension.getString("AxisDefault"));
			// If InaAxisType.of yields null for the AxisDefault value, the dimension is created
			// with a null axis.
			PolyAxis axis = (axisType == null) ? null : axisType.getPolyAxis();
			IPolyInfoObjectAncillaryFactory ancillaryFactory = dimensionFactory.getAncillaryFactory();
			InaAttributesAndPresentationsOfDrillable presentations = new InaAttributesAndPresentationsFactoryForDimensions(this.dimension, dimensionFactory).newAttributesAndPresentations();
			// The presentations built on the line above must exist here, because the hierarchies
			// take their hierarchy presentations and default text presentation from them.
			InaHierarchiesOfDrillable hierarchies = new InaHierarchyFactory(this.dimension, false, presentations.getHierarchyPresentations(), presentations.getDefaultHierarchyTextPresentation(), ancillaryFactory).newHierarchies();
			Visibility visibility = getResultSetVisibility(this.dimension);
			return dimensionFactory.newDimension(name, description, InaValueType.of(getDataType()).getPolyValueType(), getDimensionType().getPolyType(), presentations.getAttributes(), presentations.getDimensionPresentations(), presentations.getDefaultResultSetPresentations(), presentations.getDefaultTextPresentation(), hierarchies.getDefaultHierarchy(), hierarchies.getHierarchies(), presentations.getHierarchyPresentations(), axis, capabilities, Visibility.visibleAggregationTypesOf(visibility), Visibility.isConditionalVisibilityOf(visibility), defaultReadMode, supportedReadModes);
		}

		/// <summary>
		/// Read-mode names are mapped to poly read modes and collected in a HashSet, so duplicates
		/// collapse into one entry. For example, two names that map to the same poly mode give a
		/// one-element list. The list order follows the set's iteration order, not the JSON order.
		/// </summary>
		private List newSupportedReadModes(IJsonArray readModes) {
			if (readModes.length() == 0) {
				return Collections.emptyList();
			}
			HashSet modes = new HashSet();
			Iterator iterator = readModes.convertToStringList().iterator();
			while (iterator.hasNext()) {
				string readModeName = (string)iterator.next();
				InaReadMode readMode = InaReadMode.of(readModeName);
				modes.add(readMode.getPolyReadMode());
			}
			return new ArrayList(modes);
		}

		/// <summary>
		/// Walks DefaultResultStructure, then ResultStructure, then the Total entry. For example, a
		/// Total entry with Visibility "conditional" becomes CONDITIONAL, which gives conditional
		/// true and [DEFAULT_AGGREGATION]. A missing level at any step yields VISIBLE.
		/// </summary>
		private Visibility getResultSetVisibility(IJsonObject dimensionJson) {
			IJsonObject resultStructure = getJSONObjectIfExists(dimensionJson, "DefaultResultStructure");
			IJsonArray structureEntries = getJSONArrayIfExists(resultStructure, "ResultStructure");
			string visibilityString = getTotalVisibilityString(structureEntries);
			return (visibilityString != null) ? Visibility.valueOf(String.instancehelper_toUpperCase(visibilityString)) : Visibility.VISIBLE;
		}

		/// <summary>
		/// When Attributes is present, the data type is read from the attribute whose Name equals
		/// KeyAttribute. Otherwise it is read from the dimension's own DataType.
		/// </summary>
		private string getDataType() {
			IJsonObject keyAttribute;
			if (this.dimension.has("Attributes")) {
				keyAttribute = this.dimension.getJSONArray("Attributes").getJSONObjectWithEntry("Name", this.dimension.getString("KeyAttribute"));
				return keyAttribute.getString("DataType");
			}
			return this.dimension.getString("DataType");
		}

		public virtual InaDimensionType getDimensionType() {
			return InaDimensionType.of(this.dimension.getInt("DimensionType"));
		}

		private IJsonObject getJSONObjectIfExists(IJsonObject json, string key) {
			return keyExists(json, key) ? json.getJSONObject(key) : null;
		}

		private IJsonArray getJSONArrayIfExists(IJsonObject json, string key) {
			return keyExists(json, key) ? json.getJSONArray(key) : null;
		}

		/// <summary>
		/// Entries are scanned in array order, and only the first one whose Result is "Total"
		/// supplies the visibility string.
		/// </summary>
		private string getTotalVisibilityString(IJsonArray structureEntries) {
			if (structureEntries == null) {
				return null;
			}
			for (int index = 0; index < structureEntries.length(); index++) {
				IJsonObject entry = structureEntries.getJSONObject(index);
				if (String.instancehelper_equals("Total", entry.getString("Result"))) {
					return entry.getString("Visibility");
				}
			}
			return null;
		}

		/// <summary>
		/// Accepting a null json lets getResultSetVisibility chain its lookups: a missing outer
		/// object simply makes every inner lookup return null.
		/// </summary>
		private bool keyExists(IJsonObject json, string key) {
			if (json != null && json.has(key)) {
				return true;
			}
			return false;
		}
	}
}
