using System;
using dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension;
using dramevel.ip.bi.bics.poly.ina.res.impl.utils;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.ina.res.api;
using dramevel.ip.bi.bics.poly.ina.res.impl.type;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.presentation {

	/// <summary>
	/// Common base class implementation for factories of
	/// <seealso cref="InaAttributesAndPresentationsOfDrillable"/>.
	/// <p>
	/// This abstract base class implementation is also a factory for new
	/// <seealso cref="IPolyAttribute"/>, it assumes that the input JSON is a
	/// JSON serialization ("oj") of a variant of a dimension.
	/// </p>
	/// </summary>
	public abstract class AbstractInaAttributesAndPresentationsFactory : java.lang.Object {
		internal IJsonObject oj;

		public AbstractInaAttributesAndPresentationsFactory(IJsonObject drillable) {
			this.oj = drillable;
		}

		/// <summary>
		/// Creates new <seealso cref="InaAttributesAndPresentationsOfDrillable"/> tied to the
		/// configured drillable.
		/// </summary>
		/// <returns> new <seealso cref="InaAttributesAndPresentationsOfDrillable"/> </returns>
		public virtual InaAttributesAndPresentationsOfDrillable newAttributesAndPresentations() {
			InaAttributesAndPresentationsOfDrillable attributesAndPresentations = new InaAttributesAndPresentationsOfDrillable();

			string hierarchyKeyAttribute = HierarchyKeyAttribute;
			IJsonArray attributeHierarchyChildren = AttributeHierarchyChildren;

			// atributes may depend on other attirbutes (src/target)
			// to allow references, we store all attribute types in a map
			java.util.Map presentationTypesByName = new java.util.HashMap();

			IJsonArray defaultResultSetPresentationsJa = AttributeHierarchyDefaultResultSetAttributes;

			// Drillable should be in OJ format so that getJSONArray() should return array of
			// objects that describe each attribute
			java.util.Iterator iter = JsonUtils.asJsonObjectIterable(oj.getJSONArray("Attributes")).iterator();
			while (iter.hasNext()) {
				IJsonObject attributeDescriptor = (IJsonObject) iter.next();

				AttributeInfo attributeInfo = CreateAttributeInfo(attributeDescriptor, java.util.Collections.emptyMap());

				// This records every attribute's Poly presentation type by name, including
				// attributes that are not presentations, so that hierarchy children can resolve
				// DefaultTextAttribute and AttributeNames references. If the key is missing, it is
				// stored under a null key. If a name appears twice, the later one wins.
				presentationTypesByName.put(attributeInfo.key, (attributeInfo.presentationType == null) ? null : attributeInfo.presentationType.getPolyPresentationType());

				/*
				 * As we're iterating over the array of info-object descriptors, we use this
				 * opportunity to also handle the cases where such info-object is in fact a
				 * presentation (of dimension or of hierarchy).
				 */
				if (attributeInfo.isPresentation()) {
					handlePresentation(attributeInfo.key, attributeInfo.presentationType, hierarchyKeyAttribute, attributesAndPresentations);
				} else {
					// When AttributeHierarchy.Children exists, ordinary attributes come only from
					// that array, in the second loop. Adding them here as well would create each
					// attribute twice.
					if (attributeHierarchyChildren == null) {
						AddAttributeIfCreated(attributesAndPresentations.getAttributes(), attributeInfo);
					}
				}
			}

			// attributes in hierarchies
			iter = JsonUtils.asJsonObjectIterable(attributeHierarchyChildren).iterator();
			while (iter.hasNext()) {
				IJsonObject attributeDescriptor = (IJsonObject) iter.next();

				AttributeInfo attributeInfo = CreateAttributeInfo(attributeDescriptor, presentationTypesByName);

				AddAttributeIfCreated(attributesAndPresentations.getAttributes(), attributeInfo);
			}

			// handle specified defaults for result set, this (obviously) overrides
			// the automatically defined once by creation of attributes
			java.util.Iterator c = JsonUtils.asStringIterable(defaultResultSetPresentationsJa).iterator();
			while (c.hasNext()) {
				string defaultPresentationName = (string) c.next();

				// Null and empty names are skipped. An empty entry would never match an id and
				// would fall through to the default-text branch.
				if (defaultPresentationName != null && !string.IsNullOrEmpty(defaultPresentationName)) {
					handleDefaultResultSetPresentation(defaultPresentationName, attributesAndPresentations);
				}

			}
			return attributesAndPresentations;
		}

		/// <summary>
		/// Creates a new polystar attribute, also called "config attribute
		/// in the polystar/kpr world. In polystar/kpr, this attribute is used to 
		/// configure a drillable (dimension or hierarchy) by providing all necessary
		/// metadata to the ina.model.api.
		/// </summary>
		/// <returns> new <code>AttributeT</code> instance. When the implementation
		/// responsible for providing this <code>AttributeT</code> deems the <code>info</code>
		/// inappropriate to create a new attribute, it SHALL return <code>null</code>. </returns>
		/// <param name="attributeKey"> the attribute key for which an attribute should be
		/// created, <b>MUST NOT</b> be null </param>
		/// <param name="attributeText"> </param>
		/// <param name="attributeDataType"> </param>
		/// <param name="attributePresentations"> the presentation  realizations to attach to
		/// the attribute in question. This may be an empty list. The list shall
		/// never be <code>null</code>. (Note: These are <b>not</b> the presentations of the
		/// attribute/dimension itself.) </param>
		/// <param name="defaultResultSetPresentations"> </param>
		/// <param name="defaultPresentationType"> the presentation type to use for this
		/// attributes' default presentation </param>
		protected internal abstract IPolyAttribute createAttribute(string attributeKey, string attributeText, PolyValueType attributeDataType, java.util.List attributePresentations, java.util.List defaultResultSetPresentations, PolyPresentationType defaultPresentationType);

		/// <summary>
		/// Queries the ancillary factory - shall never be null.
		/// </summary>
		/// <returns> the ancillary factoryMUST NOT be null. </returns>
		protected internal abstract IPolyInfoObjectAncillaryFactory getAncillaryFactory();

		/// <returns> the drillable metadata serialized in OJ format </returns>
		protected internal IJsonObject drillable {
			[IKVM.Attributes.HideFromJava]get { return oj;}
			internal set { oj = value; }
		}


		private string HierarchyKeyAttribute {
			get {
				return GetStringOrEmpty(drillable, "AttributeHierarchy", "HierarchyKeyAttribute");
			}
		}

		private IJsonArray AttributeHierarchyChildren {
			get {
				return GetJsonArrayOrNull(drillable, "AttributeHierarchy", "Children");
			}
		}

		private IJsonArray AttributeHierarchyDefaultResultSetAttributes {
			get {
				return GetJsonArrayOrNull(drillable, "AttributeHierarchy", "DefaultResultSetAttributes");
			}
		}

		/// <summary>
		/// The map argument decides which presentation types the new info can resolve. The first
		/// pass gives an empty map because no types are known yet, and the hierarchy pass gives the
		/// map filled by the first pass.
		/// </summary>
		private AttributeInfo CreateAttributeInfo(IJsonObject attributeDescriptor, java.util.Map presentationTypesByName) {
			return new AttributeInfo(drillable, attributeDescriptor, getAncillaryFactory(), presentationTypesByName);
		}

		private void handlePresentation(string str, InaPresentationType inaPresentationType, string hierarchyKeyAttribute, InaAttributesAndPresentationsOfDrillable attributesAndPresentations) {
			PolyPresentationType polyPresentationType = inaPresentationType.getPolyPresentationType();
			// The two overrides run in order. If an attribute is both the hierarchy key and the
			// default key attribute, it ends up as KEY, not INTERNAL_ID.
			if (string.Equals(hierarchyKeyAttribute, str))
				polyPresentationType = PolyPresentationType.INTERNAL_ID;
			if (string.Equals(DefaultKeyAttribute, str))
				polyPresentationType = PolyPresentationType.KEY;
			IPolyPresentation polyPresentation = getAncillaryFactory().newPresentation(str, polyPresentationType);
			// A presentation can land in both lists. Only the hierarchy key, or a type that is
			// itself a hierarchy type, is kept out of the dimension list.
			if (isHierarchyPresentation(str, inaPresentationType)) {
				attributesAndPresentations.getHierarchyPresentations().add(polyPresentation);
				if (isDefaultHierarchyText(str, inaPresentationType)) {
					// The default text is set from the attribute's own Ina type, not from the
					// overridden polyPresentationType. If several attributes qualify, the last one
					// processed wins.
					attributesAndPresentations.setDefaultHierarchyTextPresentation(inaPresentationType.getPolyPresentationType());
				}
			}
			if (!isExclusivelyHierarchyPresentation(str, inaPresentationType)) {
				attributesAndPresentations.getDimensionPresentations().add(polyPresentation);
				if (isDefaultText(str)) {
					attributesAndPresentations.setDefaultTextPresentation(inaPresentationType.getPolyPresentationType());
				}
			}
		}

		private void AddAttributeIfCreated(java.util.List attributes, AttributeInfo attributeInfo) {
			// The subclass may return null to decline an attribute. In that case nothing is added.
			IPolyAttribute attribute = createAttribute(attributeInfo);
			if (attribute != null)
				attributes.add(attribute);
		}

		/// <summary>
		/// The dimension presentations are searched first, then the hierarchy presentations, and
		/// the first id match wins. If nothing matches, the default text presentation is used
		/// instead. If that is also missing, this throws IllegalStateException. The list never
		/// holds the same presentation twice.
		/// </summary>
		private void handleDefaultResultSetPresentation(string defaultPresentationName, InaAttributesAndPresentationsOfDrillable attributesAndPresentations) {
			{
				java.util.List currentDefaultPresentations = attributesAndPresentations.getDefaultResultSetPresentations();
				java.util.Iterator iter = attributesAndPresentations.getDimensionPresentations().iterator();
				while (iter.hasNext()) {
					IPolyPresentation presentation = (IPolyPresentation) iter.next();
					if (string.Equals(presentation.getId(), defaultPresentationName)) {
						// if presentation has been handled before it must not be added again
						if (currentDefaultPresentations.contains(presentation) == false) {
							currentDefaultPresentations.add(presentation);
						}
						return;
					}
				}
				iter = attributesAndPresentations.getHierarchyPresentations().iterator();
				while (iter.hasNext()) {
					IPolyPresentation presentation = (IPolyPresentation) iter.next();
					if (string.Equals(presentation.getId(), defaultPresentationName)) {
						// if presentation has been handled before it must not be added again
						if (currentDefaultPresentations.contains(presentation) == false) {
							currentDefaultPresentations.add(presentation);
						}
						return;
					}
				}
				IPolyPresentation defaultPresentation = attributesAndPresentations.getDimensionPresentation(attributesAndPresentations.getDefaultTextPresentation());
				if (defaultPresentation != null) {
					// if presentation has been handled before it must not be added again
					if (currentDefaultPresentations.contains(defaultPresentation) == false) {
						attributesAndPresentations.getDefaultResultSetPresentations().add(defaultPresentation);
					}
				}
				else {
					throw new java.lang.IllegalStateException();
				}
			}
		}

		private IPolyAttribute createAttribute(AttributeInfo attributeInfo) {
			return createAttribute(attributeInfo.getKey(), attributeInfo.getText(), attributeInfo.getDataType(), attributeInfo.getPresentations(), attributeInfo.getDefaultResultSetPresentations(), attributeInfo.getDefaultTextPresentationType());
		}

		/// <summary>
		/// Returns null when either the outer object or the inner key is missing, never an empty
		/// array.
		/// </summary>
		private static IJsonArray GetJsonArrayOrNull(IJsonObject a, string b, string c) {
			return !a.has(b) ? null : GetJsonArrayOrNull(a.getJSONObject(b), c);
		}

		private string DefaultKeyAttribute {
			get {
				return GetStringOrEmpty(drillable, "AttributeHierarchy", "DefaultKeyAttribute");
			}
		}

		private bool isHierarchyPresentation(string str, InaPresentationType inaPresentationType) {
			// Any one condition is enough: a hierarchy presentation type, or a name equal to the
			// hierarchy key, display key or text attribute. Missing config values read as "", so a
			// null name does not match them.
			if (!inaPresentationType.isHierarchy() && !string.Equals(str, HierarchyKeyAttribute) && !object.Equals(str, HierarchyDisplayKeyAttribute) && !string.Equals(str, HierarchyTextAttribute)) {
				return false;
			} else {
				return true;
			}
		}

		private bool isDefaultHierarchyText(string str, InaPresentationType inaPresentationType) {
			// For measure and account dimensions, any text-type presentation counts. Otherwise
			// only the HIERARCHY_TEXT type or the configured hierarchy text attribute counts.
			if (!inaPresentationType.isText() || !isMeasureDimension()) {
				if (inaPresentationType != InaPresentationType.HIERARCHY_TEXT && !string.Equals(HierarchyTextAttribute, str)) {
					return false;
				}
			}
			return true;
		}

		private bool isExclusivelyHierarchyPresentation(string str, InaPresentationType inaPresentationType) {
			if (!inaPresentationType.isHierarchy() && !string.Equals(str, HierarchyKeyAttribute)) {
				return false;
			} else {
				return true;
			}
		}

		private bool isDefaultText(string str) {
			// For measure and account dimensions, every non-exclusive presentation counts as the
			// default text, so the last one processed wins.
			if (!isMeasureDimension() && !string.Equals(TextAttribute, str)) {
				return false;
			} else {
				return true;
			}
		}

		private bool isMeasureDimension() {
			// The lookup is done again on every call. It requires DimensionType to be present and
			// to be an int.
			InaDimensionType inaDimensionType = InaDimensionType.of(drillable.getInt("DimensionType"));
			if (inaDimensionType != InaDimensionType.MEASURE && inaDimensionType != InaDimensionType.ACCOUNT) {
				return false;
			} else {
				return true;
			}
		}

		private string TextAttribute {
			get {
				return GetStringOrEmpty(drillable, "TextAttribute");
			}
		}

		private string HierarchyTextAttribute {
			get {
				return GetStringOrEmpty(drillable, "AttributeHierarchy", "HierarchyTextAttribute");
			}
		}

		private object HierarchyDisplayKeyAttribute {
			get {
				return GetStringOrEmpty(drillable, "AttributeHierarchy", "HierarchyDisplayKeyAttribute");
			}
		}

		/// <summary>
		/// Returns "" when either level is missing. An empty value therefore acts as "not
		/// configured" and never matches a real attribute name.
		/// </summary>
		private string GetStringOrEmpty(IJsonObject a, string b, string c) {
			return !a.has(b) ? "" : GetStringOrEmpty(a.getJSONObject(b), c);
		}

		private string GetStringOrEmpty(IJsonObject a, string b) {
			return !a.has(b) ? "" : a.getString(b);
		}

		private static IJsonArray GetJsonArrayOrNull(IJsonObject a, string b) {
			return !a.has(b) ? null : a.getJSONArray(b);
		}

		internal sealed class AttributeInfo : java.lang.Object {
			private readonly IPolyInfoObjectAncillaryFactory ancillaryFactory;
			private readonly IJsonObject drillable;
			internal readonly InaPresentationType presentationType;
			internal readonly string key;
			private readonly string text;
			private readonly PolyValueType dataType;
			private readonly PolyPresentationType defaultTextPresentationType;
			private readonly java.util.List presentations;
			private readonly java.util.List defaultResultSetPresentations;

			public bool isPresentation() {
				// presentationType is null, not UNDEFINED, when the descriptor has no
				// PresentationType. In that case this does not read as a presentation.
				if (presentationType != null && presentationType != InaPresentationType.UNDEFINED && key != null && isPresentationForDrillable(key)) {
					return true;
				} else {
					return false;
				}
			}

			public AttributeInfo(IJsonObject drillable, IJsonObject jsonObject, IPolyInfoObjectAncillaryFactory ancillaryFactory, java.util.Map defaultTextPresentationTypeMap) {
				this.ancillaryFactory = ancillaryFactory;
				this.drillable = drillable;
				string presentationType = getStringOrNull(jsonObject, "PresentationType");
				this.presentationType = (presentationType != null) ? InaPresentationType.of(presentationType) : null;
				this.key = getStringOrNull(jsonObject, "Name");
				this.text = getStringOrNull(jsonObject, "Description");
				string dataTypeStr = getStringOrNull(jsonObject, "DataType");
				this.dataType = (dataTypeStr != null) ? InaValueType.of(dataTypeStr).getPolyValueType() : null;

				string defaultTextAttr = getStringOrNull(jsonObject, "DefaultTextAttribute");
				// If DefaultTextAttribute is missing, the map is looked up with a null key. With
				// the empty map of the first pass this always yields null.
				this.defaultTextPresentationType = (PolyPresentationType) defaultTextPresentationTypeMap.get(defaultTextAttr);

				string defaultKeyAttr = getStringOrNull(jsonObject, "DefaultKeyAttribute");
				presentations = parsePresentations(jsonObject, defaultTextPresentationTypeMap, defaultKeyAttr);
				defaultResultSetPresentations = parseDefaultResultSetPresentations(jsonObject, defaultTextPresentationTypeMap, defaultKeyAttr);
			}

			public string getKey() {
				return key;
			}

			public string getText() {
				return text;
			}

			public PolyValueType getDataType() {
				// A missing DataType falls back to STRING.
				return dataType != null ? dataType : PolyValueType.STRING;
			}

			public java.util.List getPresentations() {
				return presentations;
			}

			public java.util.List getDefaultResultSetPresentations() {
				return defaultResultSetPresentations;
			}

			public PolyPresentationType getDefaultTextPresentationType() {
				return defaultTextPresentationType;
			}
			
			
			private string getStringOrNull(IJsonObject jsonObject, string name) {
				return jsonObject.has(name) ? jsonObject.getString(name) : null;
			}

			private java.util.List parsePresentations(IJsonObject jsonObject, java.util.Map defaultTextPresentationTypeMap, string defaultKeyAttr) {
				java.lang.Iterable presentationKeyIterable = JsonUtils.asStringIterable(GetJsonArrayOrNull(jsonObject, "AttributeNames"));
				return parsePresentations(presentationKeyIterable, defaultTextPresentationTypeMap, defaultKeyAttr);
			}

			private java.util.List parseDefaultResultSetPresentations(IJsonObject jsonObject, java.util.Map defaultTextPresentationTypeMap, string defaultKeyAttr) {
				java.lang.Iterable presentationKeyIterable = JsonUtils.asStringIterable(GetJsonArrayOrNull(jsonObject, "DefaultResultSetAttributes"));
				return parsePresentations(presentationKeyIterable, defaultTextPresentationTypeMap, defaultKeyAttr);
			}

			/// <summary>
			/// If AttributeHierarchy.AttributeNames is absent, every attribute is accepted. Only an
			/// explicit list narrows the set of presentations.
			/// </summary>
			private bool isPresentationForDrillable(string str) {
				IJsonArray jsonArray = GetJsonArrayOrNull(drillable, "AttributeHierarchy", "AttributeNames");
				if (jsonArray != null && !contains(JsonUtils.asStringIterable(jsonArray), str)) {
					return false;
				} else {
					return true;
				}
			}

			private bool contains(java.lang.Iterable stringIterable, string str) {
				if (stringIterable == null) {
					return false;
				}
				java.util.Iterator iterator = stringIterable.iterator();
				while (iterator.hasNext()) {
					string eachStr = (string) iterator.next();
					// This is a null-aware comparison, so a null entry matches a null key.
					if (equals(eachStr, str)) {
						return true;
					}
				}
				return false;
			}

			private java.util.List parsePresentations(java.lang.Iterable presentationKeyIterable, java.util.Map defaultTextPresentationTypeMap, string defaultKeyAttr) {
				java.util.ArrayList presentations = new java.util.ArrayList();
				java.util.Iterator iterator = presentationKeyIterable.iterator();
				while (iterator.hasNext()) {
					string eachPresentationKey = (string) iterator.next();
					// A name equal to the descriptor's DefaultKeyAttribute is forced to KEY. Any
					// other name takes its type from the map and gets null if the name is unknown.
					// For example, with DefaultKeyAttribute "A" and names ["A","B"], "A" becomes
					// KEY and "B" takes the mapped type of "B".
					PolyPresentationType presentationType = string.Equals(eachPresentationKey, defaultKeyAttr) ? PolyPresentationType.KEY : (PolyPresentationType) defaultTextPresentationTypeMap.get(eachPresentationKey);
					presentations.add(ancillaryFactory.newPresentation(eachPresentationKey, presentationType));
				}
				return presentations;
			}

			private bool equals(object first, object second) {
				if (first != null) {
					return first.Equals(second);
				} else {
					return second == null;
				}
			}

			public override string ToString() {
				return (new java.lang.StringBuilder("AttributeInfo [key=")).append(key).append(", text=").append(text).append(", dataType=").append((object) dataType).append("]").ToString();
			}
		}
	}
}
