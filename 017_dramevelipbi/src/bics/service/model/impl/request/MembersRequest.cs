/*
 * Builds the analytics request that reads the members of one characteristic, posts it, and picks
 * that characteristic's dimension out of the row axis of the reply. A caller either passes a row
 * limit, an optional selection and an access mode, or passes a single attribute to read from
 * master data only. getRequestJson puts together the data source, capabilities and a definition.
 * The definition holds one row dimension with its attribute list, the read mode, fixed and dynamic
 * filters, and variables. The access mode decides the read mode, which parts of the query view's
 * selection feed each filter, and whether hierarchy node children are selected. Subclasses can
 * switch on blending or hierarchical presentation through the virtual hooks.
 */
namespace dramevel.ip.bi.bics.service.model.impl.request
{
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using Sorting = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;
	using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
	using dramevel.ip.bi.bics.dataaccess.provider.selector;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables;
	using dramevel.ip.bi.bics.json.api;
	using dramevel.ip.bi.bics.service.connection.ina.impl;
	using dramevel.ip.bi.bics.service.model.impl.response.messages;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.@base.impl;
	using dramevel.ip.bi.@base.application.message;
	using dramevel.ip.bi.@base.application.message.impl;

	/// <summary>
	/// Wrapper to construct the read members request
	/// 
	/// </summary>
	public partial class MembersRequest : INARequest
	{
		// Has no body; calling it runs this class's static initialization first.
		internal static void dfi()
		{
		}

        /// <summary>
        /// Extra attributes read after the key and text. The attribute constructor puts one entry
        /// here; otherwise getAttributesArray replaces an empty list with the characteristic's
        /// member access attributes, if it has any.
        /// </summary>
        private java.util.List attributes = new java.util.ArrayList();
        /// <summary>
        /// When true, getAttributesArray leaves out the key, text and hierarchy display key entries
        /// and lists only the entries from attributes.
        /// </summary>
        private bool attributesOnly;
        /// <summary>
        /// Sent as "Top" only when positive, but returned unchanged as the result set row limit, so
        /// the attribute constructor's -1 reaches getResultSetRowLimit as -1.
        /// </summary>
        private readonly int maxMembers;
        private readonly IProviderComponent selection;
        /// <summary>
        /// Selects the read mode, the branch taken in getFixedFilter, whether getDynamicFilter does
        /// anything, and the value of isSelectHierarchyNodeChildren.
        /// </summary>
        private IMemberAccessMode accessMode;
        /// <summary>
        /// Read only in getFixedFilter, and only matters in master data mode; fact table mode
        /// builds its fixed filter whatever this is.
        /// </summary>
        private readonly bool useVariableRestrictions;

		/// <summary>
		/// The characteristic for which the members are to be read
		/// </summary>
        protected internal INAQvAbstractCharacteristic characteristic { get; internal set; }

        static MembersRequest()
        {
            INARequest.pb();
        }

        /// <summary>
        /// Reads the values of a single attribute from master data with no row limit and no
        /// variable restrictions.
        /// </summary>
        /// <summary>
        /// Reads the members of the characteristic, at most maxMembers of them (no limit if not
        /// positive), restricted by the selection and read in the given access mode.
        /// </summary>
        public MembersRequest(INAQvCharacteristic characteristic, int maxMembers, IProviderComponent selection, IMemberAccessMode accessMode, bool useVariableRestrictions)
            : base(characteristic.getQueryView().getConnection(), characteristic.getQueryView().getApplication())
        {
            // The base call already dereferences characteristic to get the connection and
            // application, so a null characteristic fails before this line.
            this.characteristic = characteristic;
            this.maxMembers = maxMembers;
            this.selection = selection;
            this.accessMode = accessMode;
            this.useVariableRestrictions = useVariableRestrictions;
        }

        /// <summary>
        /// Chains with -1 (so no "Top"), master data mode and no variable restrictions. Adding the
        /// attribute keeps the list non-empty, so getAttributesArray never swaps in the member
        /// access attributes for this form.
        /// </summary>
        public MembersRequest(INAQvCharacteristic characteristic, IProviderComponent selection, INAQvAttribute attribute)
            : this(characteristic, -1, selection, AccessMode.MODE_MASTER_DATA, false)
        {
            this.attributes.add(attribute);
            this.attributesOnly = true;
        }

        /// <summary>
        /// Posts the request and walks Grids[0] → Axes → the axis named ROWS → Dimensions, then
        /// returns the dimension whose Name matches the one requested. It returns null if any of
        /// these levels is missing. It also returns null when ResultSetState is 4, after handing
        /// the grid to checkForMessages.
        /// </summary>
        public virtual IJsonObject getMembers()
        {
            IJsonObject iJsonObject = this.postRequest();
            if (iJsonObject == null || !iJsonObject.has("Grids"))
            {
                return null;
            }
            // Only the first grid is read; any further grids in the reply are ignored.
            IJsonObject grid = iJsonObject.getJSONArray("Grids").getJSONObject(0);
            if (!grid.has("Axes"))
            {
                return null;
            }
            if (grid.has("ResultSetState") && grid.getInt("ResultSetState") == 4)
            {
                this.checkForMessages(grid);
                return null;
            }
            IJsonArray axes = grid.getJSONArray("Axes");
            IJsonObject rowAxis = JSONUtil.getExistingJSONObjectWithEntry(axes, "Name", "ROWS");
            if (!rowAxis.has("Dimensions"))
            {
                return null;
            }
            IJsonArray dimensions = rowAxis.getJSONArray("Dimensions");
            string dimensionName = this.characteristic.getNameInQuery();
            // Must match the Name written in getDimensionsArray: an attribute characteristic is
            // requested under its master data dimension's key attribute, so the reply is searched
            // under that name too.
            if (this.characteristic is INAQvAttribute)
            {
                INADimension mdDimension = ((INAQvAttribute)this.characteristic).getMdDimension();
                dimensionName = mdDimension.getKeyAttribute();
            }
            return dimensions.getJSONObjectWithEntry("Name", dimensionName);
        }

        /// <summary>
        /// Default read mode is "Booked", used for fact table and posted values modes; master data
        /// and dimension grouping switch it to "Master". The same string goes both on the
        /// definition and into each dimension entry. Filters and variables are left out entirely
        /// for blended requests.
        /// </summary>
        private IJsonObject getDefinition()
		{
            IJsonObject iJsonObject = JsonService.newJsonObject();
            string readMode = "Booked";
            if (this.accessMode == AccessMode.MODE_MASTER_DATA || this.accessMode == AccessMode.MODE_DIMENSION_GROUPING)
            {
                readMode = "Master";
            }
            IJsonArray dimensionsArray = this.getDimensionsArray(readMode);
            iJsonObject.put("Dimensions", dimensionsArray);
            iJsonObject.put("ReadMode", readMode);
            if (!this.isBlendedRequest())
            {
                this.applySelectionForAccessModes(iJsonObject);
            }
            if (this.characteristic.isVariableCharacteristic())
            {
                // The cast assumes that isVariableCharacteristic returning true means the object
                // implements INAVariableCharacteristic; the variable's technical name marks this
                // as a value help for that variable.
                iJsonObject.put("ValuehelpForVariable", ((INAVariableCharacteristic)(object)this.characteristic).getVariable().getTechnicalName());
            }
            if (!this.isBlendedRequest())
            {
                IJsonArray iJsonArray = this.getVariables();
                if (iJsonArray != null)
                {
                    iJsonObject.put("Variables", iJsonArray);
                }
            }
            // Added last and always, whatever the blending or access mode.
            iJsonObject.put("ResultSetFeatureRequest", this.getResultSetFeatureRequestJson());
            return iJsonObject;
        }

        /// <summary>
        /// Returns a one-element array holding the single row dimension. With maxMembers 50 the
        /// entry gets "Top": 50; with 0 or -1 no "Top" is written and the row count is not capped
        /// here.
        /// </summary>
        protected internal virtual IJsonArray getDimensionsArray(string readmode)
		{
            IJsonArray iJsonArray = JsonService.newJsonArray();
            IJsonObject iJsonObject = JsonService.newJsonObject();
            iJsonObject.put("Attributes", this.getAttributesArray());
            iJsonObject.put("Axis", "Rows");
            if (this.characteristic is INAQvAttribute)
            {
                INADimension mdDimension = ((INAQvAttribute)this.characteristic).getMdDimension();
                iJsonObject.put("Name", mdDimension.getKeyAttribute());
            }
            else
            {
                iJsonObject.put("Name", this.characteristic.getNameInQuery());
            }
            // With the base defaults (false and null) no "Hierarchy" block is ever written; a
            // subclass must override both hooks to get one, and getDrillLevel is read only in that
            // case.
            if (this.useHierarchicalPresentation() && this.getHierarchicalPresentationName() != null)
            {
                IJsonObject iJsonObject2 = JsonService.newJsonObject();
                iJsonObject2.put("Name", this.getHierarchicalPresentationName());
                iJsonObject2.put("InitialDrillLevel", this.getDrillLevel());
                iJsonObject.put("Hierarchy", iJsonObject2);
            }
            iJsonObject.put("NonEmpty", true);
            iJsonObject.put("ReadMode", readmode);
            if (this.maxMembers > 0)
            {
                iJsonObject.put("Top", this.maxMembers);
            }
            iJsonArray.put(iJsonObject);
            return iJsonArray;
        }

        /// <summary>
        /// Overridable switch; when true, getDefinition omits FixedFilter, DynamicFilter and
        /// Variables.
        /// </summary>
        protected internal virtual bool isBlendedRequest()
		{
			return false;
		}

        /// <summary>
        /// Writes FixedFilter and DynamicFilter onto the definition only when they are non-null, so
        /// an empty selection produces no filter keys at all.
        /// </summary>
        private void applySelectionForAccessModes(IJsonObject themap)
		{
            IJsonObject fixedFilter = this.getFixedFilter();
            IJsonObject dynamicFilter = this.getDynamicFilter();
            if (fixedFilter != null)
            {
                themap.put("FixedFilter", fixedFilter);
            }
            // Fallback whenever getDynamicFilter produced nothing: always in master data and fact
            // table modes, and in the other modes when the combined selection state was empty. It
            // builds a fresh selection from the query view, puts only the caller's selection into
            // its root cartesian product, and serializes it unless it is empty.
            if (dynamicFilter == null && this.selection != null)
            {
                INASelection inaselection = this.getQueryView().createSelection();
                // Assumes the root component of a new selection is a cartesian product; any other
                // root type would throw here.
                INACartesianProduct iNACartesianProduct = (INACartesianProduct)inaselection.getRootComponent();
                iNACartesianProduct.add(this.getComponentListForSelection(this.selection));
                if (!inaselection.isEmpty())
                {
                    dynamicFilter = inaselection.getJSONObject(null, this.isSelectHierarchyNodeChildren());
                }
            }
            if (dynamicFilter != null)
            {
                themap.put("DynamicFilter", dynamicFilter);
            }
        }

        /// <summary>
        /// Passes the variable of a variable characteristic (or null otherwise) to the query view's
        /// variable processor. A null result leaves "Variables" out of the definition.
        /// </summary>
        private IJsonArray getVariables()
		{
            INAVariableProcessor variableProcessorInternal = this.getQueryView().getVariableProcessorInternal();
            INACharacteristicMemberVariable iNACharacteristicMemberVariable = null;
            if (this.characteristic.isVariableCharacteristic())
            {
                iNACharacteristicMemberVariable = ((INAVariableCharacteristic)(object)this.characteristic).getVariable();
            }
            return variableProcessorInternal.getJSONObject(iNACharacteristicMemberVariable);
        }

        /// <summary>
        /// Builds the attribute list in a fixed order: key, then text if present, then hierarchy
        /// display key in hierarchical mode, then each extra attribute followed by its text if it
        /// has members text. At most the entries matching the member access sorting's info object,
        /// presentation and MEMBERS type carry a "SortOrder".
        /// </summary>
        protected internal virtual IJsonArray getAttributesArray()
		{
            IProviderSorting memberAccessSorting = this.characteristic.getMemberAccessSorting();
            Presentation presentation = memberAccessSorting.getPresentation();
            IProviderInfoObject infoObject = memberAccessSorting.getInfoObject();
            Sorting.Direction direction = memberAccessSorting.getDirection();
            // ASCENDING maps to 1; DESCENDING, or any other direction, maps to 2.
            int sortOrder = (direction != Sorting.Direction.ASCENDING) ? 2 : 1;
            Sorting.Type type = memberAccessSorting.getType();
            IJsonArray iJsonArray = JsonService.newJsonArray();
            IJsonObject iJsonObject = JsonService.newJsonObject();
            string keyAttribute = this.characteristic.getKeyAttributeInQuery(this.characteristic.getQueryView());
            string textAttribute = this.characteristic.getTextAttributeInQuery(this.characteristic.getQueryView());
            int withText = this.characteristic.haveMembersText() ? 1 : 0;
            // In hierarchical mode the hierarchy's key and text replace the query ones, and text
            // is included whenever a hierarchy text name exists rather than by haveMembersText.
            if (this.useHierarchicalPresentation())
            {
                keyAttribute = this.characteristic.getHierarchyKey();
                textAttribute = this.characteristic.getHierarchyText();
                withText = ((textAttribute != null) ? 1 : 0);
            }
            IJsonObject iJsonObject2 = JsonService.newJsonObject();
            INAQvAbstractCharacteristic iNAQvAbstractCharacteristic = this.characteristic;
            if (!this.attributesOnly)
            {
                iJsonObject.put("Name", keyAttribute);
                // Key sorting is skipped in hierarchical mode because the hierarchy display key
                // entry below takes the DISPLAY_KEY sort instead.
                if (!this.useHierarchicalPresentation() && infoObject == this.characteristic && presentation == Presentation.DISPLAY_KEY && type == Sorting.Type.MEMBERS)
                {
                    iJsonObject.put("SortOrder", sortOrder);
                }
                iJsonArray.put(iJsonObject);
                if (withText != 0)
                {
                    iJsonObject2.put("Name", textAttribute);
                    if (infoObject == this.characteristic && presentation == Presentation.TEXT && type == Sorting.Type.MEMBERS)
                    {
                        iJsonObject2.put("SortOrder", sortOrder);
                    }
                    iJsonArray.put(iJsonObject2);
                }
                IJsonObject iJsonObject3 = JsonService.newJsonObject();
                if (this.useHierarchicalPresentation())
                {
                    iJsonObject3.put("Name", this.characteristic.getHierarchyDisplayKey());
                    if (infoObject == this.characteristic && presentation == Presentation.DISPLAY_KEY && type == Sorting.Type.MEMBERS)
                    {
                        iJsonObject3.put("SortOrder", sortOrder);
                    }
                    iJsonArray.put(iJsonObject3);
                }
            }
            // The && chain short-circuits, so the cast to INAQvCharacteristic happens only for
            // non-structures. The field is reassigned, so later calls see the member access
            // attributes without checking again.
            if (this.attributes.size() == 0 && !iNAQvAbstractCharacteristic.isStructure() && ((INAQvCharacteristic)iNAQvAbstractCharacteristic).getMemberAccessAttributes() != null)
            {
                this.attributes = ((INAQvCharacteristic)iNAQvAbstractCharacteristic).getMemberAccessAttributes();
            }
            java.util.Iterator iterator = this.attributes.iterator();
            while (iterator.hasNext())
            {
                INAQvAttribute iNAQvAttribute = (INAQvAttribute)iterator.next();
                IJsonObject iJsonObject4 = JsonService.newJsonObject();
                iJsonObject4.put("Name", iNAQvAttribute.getNameInQuery());
                if (infoObject == iNAQvAttribute && presentation == Presentation.DISPLAY_KEY && type == Sorting.Type.MEMBERS)
                {
                    iJsonObject4.put("SortOrder", sortOrder);
                }
                iJsonArray.put(iJsonObject4);
                // Each attribute is cast to INAQvCharacteristic to ask whether it has members
                // text; its text entry uses getTextAttribute rather than the query-view text name
                // used for the main characteristic.
                if (((INAQvCharacteristic)iNAQvAttribute).haveMembersText())
                {
                    IJsonObject iJsonObject5 = JsonService.newJsonObject();
                    iJsonObject5.put("Name", iNAQvAttribute.getTextAttribute());
                    if (infoObject == iNAQvAttribute && presentation == Presentation.TEXT && type == Sorting.Type.MEMBERS)
                    {
                        iJsonObject5.put("SortOrder", sortOrder);
                    }
                    iJsonArray.put(iJsonObject5);
                }
            }
            return iJsonArray;
        }

        /// <summary>
        /// Default keeps hierarchical presentation off, which affects both the attribute list and
        /// the Hierarchy block.
        /// </summary>
        protected internal virtual bool useHierarchicalPresentation()
		{
			return false;
		}

        /// <summary>
        /// Null here suppresses the Hierarchy block even if a subclass enables hierarchical
        /// presentation.
        /// </summary>
        protected internal virtual string getHierarchicalPresentationName()
		{
			return null;
		}

        /// <summary>
        /// Written as InitialDrillLevel only inside a Hierarchy block.
        /// </summary>
        protected internal virtual int getDrillLevel()
		{
			return -1;
		}

        /// <summary>
        /// Picks which slice of the query view's original selection space becomes the fixed filter.
        /// It uses this characteristic alone in master data mode with variable restrictions or in
        /// fact table mode, all query view characteristics in posted values mode, and the
        /// characteristics of the same master data dimension in grouping mode. In the last two
        /// modes a variable characteristic removes itself from the slice. A slice that is empty for
        /// those characteristics yields no filter.
        /// </summary>
        private IJsonObject getFixedFilter()
		{
            IJsonObject iJsonObject = null;
            if (this.accessMode == AccessMode.MODE_MASTER_DATA && this.useVariableRestrictions || this.accessMode == AccessMode.MODE_FACT_TABLE)
            {
                // A variable characteristic gets no restriction from the original selection in
                // these modes, so its value help is not narrowed by its own filter.
                if (!this.characteristic.isVariableCharacteristic())
                {
                    ModifiableList modifiableList = new ModifiableList();
                    modifiableList.add(this.characteristic);
                    INASelection originalSelectionSpace = this.getQueryView().getOriginalSelectionSpace();
                    if (originalSelectionSpace != null && !originalSelectionSpace.isEmpty((java.util.List)modifiableList))
                    {
                        iJsonObject = originalSelectionSpace.getJSONObject(modifiableList, this.isSelectHierarchyNodeChildren());
                    }
                }
            }
            else if (this.accessMode == AccessMode.MODE_POSTED_VALUES)
            {
                INASelection originalSelectionSpace = this.getQueryView().getOriginalSelectionSpace();
                // Copied into a new ArrayList so the remove below does not change the query view's
                // own characteristic list.
                java.util.ArrayList arrayList = new java.util.ArrayList((java.util.Collection)this.getQueryView().getCharacteristics());
                if (this.characteristic.isVariableCharacteristic())
                {
                    arrayList.remove((object)this.getCharacteristicByName(arrayList, this.characteristic.getName()));
                }
                if (originalSelectionSpace != null && !originalSelectionSpace.isEmpty((java.util.List)arrayList))
                {
                    iJsonObject = originalSelectionSpace.getJSONObject(arrayList, this.isSelectHierarchyNodeChildren());
                }
            }
            else if (this.accessMode == AccessMode.MODE_DIMENSION_GROUPING)
            {
                INASelection originalSelectionSpace = this.getQueryView().getOriginalSelectionSpace();
                java.util.List dimensionCharacteristics = this.getDimensionCharacteristics();
                if (this.characteristic.isVariableCharacteristic())
                {
                    // getDimensionCharacteristics returns a fresh list, so this removal stays
                    // local.
                    dimensionCharacteristics.remove((object)this.getCharacteristicByName(dimensionCharacteristics, this.characteristic.getName()));
                }
                if (originalSelectionSpace != null && !originalSelectionSpace.isEmpty(dimensionCharacteristics))
                {
                    iJsonObject = originalSelectionSpace.getJSONObject(dimensionCharacteristics, this.isSelectHierarchyNodeChildren());
                }
            }
            // Runs in every mode, including master data without variable restrictions where the
            // value is still null, so the pre-selection space can be the entire fixed filter.
            iJsonObject = this.getQueryView().addPreSelectionSpaceToFixedFilter(iJsonObject, this.isSelectHierarchyNodeChildren());
            return iJsonObject;
        }

        /// <summary>
        /// Only posted values and dimension grouping modes build a dynamic filter; all other modes
        /// return null. The shared selection state is edited in place. Component lists for
        /// structures and this characteristic are pulled out, plus, in grouping mode, those outside
        /// the characteristic's dimension. The caller's selection is added, the state is
        /// serialized, and then the edit is undone.
        /// </summary>
        private IJsonObject getDynamicFilter()
		{
            IJsonObject iJsonObject = null;
            if (this.accessMode == AccessMode.MODE_POSTED_VALUES || this.accessMode == AccessMode.MODE_DIMENSION_GROUPING)
            {
                INASelection selectionState = this.getQueryView().getSelectionState();
                java.util.ArrayList arrayList = new java.util.ArrayList();
                // With no selection this is a new empty component list for the characteristic, so
                // only the removals change the serialized state.
                INAComponentList componentListForSelection = this.getComponentListForSelection(this.selection);
                ModifiableList components = selectionState.getCartesianProduct().getComponents();

                java.util.Iterator iterator = ((java.util.List)components).iterator();
                while (iterator.hasNext())
                {
                    INAComponentList componentList = (INAComponentList)iterator.next();
                    if (componentList.getInfoObject() is INAQvStructure || (object)componentList.getInfoObject() == (object)this.characteristic)
                    {
                        arrayList.add(componentList);
                    }
                }
                if (this.accessMode == AccessMode.MODE_DIMENSION_GROUPING)
                {
                    java.util.List dimensionCharacteristics = this.getDimensionCharacteristics();

                    java.util.Iterator iterator1 = ((java.util.List)components).iterator();
                    while (iterator1.hasNext())
                    {
                        INAComponentList componentList1 = (INAComponentList)iterator1.next();
                        // The contains check stops a list already collected in the first pass (a
                        // structure or this characteristic) from being added twice and then
                        // re-added twice below.
                        if (!dimensionCharacteristics.contains(componentList1.getInfoObject()) && !arrayList.contains(componentList1))
                        {
                            arrayList.add(componentList1);
                        }
                    }
                }
                selectionState.getCartesianProduct().removeAll(arrayList);
                selectionState.getCartesianProduct().add(componentListForSelection);
                if (!selectionState.isEmpty())
                {
                    iJsonObject = selectionState.getJSONObject(null, this.isSelectHierarchyNodeChildren());
                }
                // The restore must run after serialization: the added list is taken out and the
                // removed lists put back, so the query view's selection state ends with the same
                // component lists it started with.
                selectionState.getCartesianProduct().remove(componentListForSelection);
                selectionState.getCartesianProduct().addAll(arrayList);
            }
            return iJsonObject;
        }

        private INAQueryView getQueryView()
        {
            return this.characteristic.getQueryView();
        }

        /// <summary>
        /// A range or a set is wrapped in a new component list created by its own info object; a
        /// component list is used as it is. Any other component, including null, yields an empty
        /// component list for this characteristic.
        /// </summary>
        private INAComponentList getComponentListForSelection(IProviderComponent component)
		{
            if (component is INARange)
            {
                INARange iNARange = (INARange)component;
                INAComponentList componentList = iNARange.getInfoObject().createSelectionComponentList();
                componentList.add(iNARange);
                return componentList;
            }
            if (component is INAAbstractSet)
            {
                INAAbstractSet iNAAbstractSet = (INAAbstractSet)component;
                INAComponentList componentList = iNAAbstractSet.getInfoObject().createSelectionComponentList();
                componentList.add(iNAAbstractSet);
                return componentList;
            }
            if (component is INAComponentList)
            {
                return (INAComponentList)component;
            }
            return new INAComponentList(((INAInfoObject)this.characteristic).getSessionAnchor(), this.characteristic);
        }

        /// <summary>
        /// Only posted values mode selects hierarchy node children; the flag is passed to every
        /// selection serialization in this class.
        /// </summary>
        protected internal virtual bool isSelectHierarchyNodeChildren()
		{
			if (this.accessMode == AccessMode.MODE_POSTED_VALUES)
			{
				return true;
			}
			return false;
		}

        /// <summary>
        /// Returns a new list of the master data characteristics of this characteristic's dimension
        /// that are INAInfoObject instances. It is empty for structures or when there is no master
        /// data dimension.
        /// </summary>
        private java.util.List getDimensionCharacteristics()
		{
            INAQvAbstractCharacteristic iNAQvAbstractCharacteristic = this.characteristic;
            java.util.ArrayList arrayList = new java.util.ArrayList();
            INADimension iNADimension = (iNAQvAbstractCharacteristic.isStructure() ? null : ((INAQvCharacteristic)iNAQvAbstractCharacteristic).getMdDimension());
            if (iNADimension != null)
            {
                IUnmodifiableList asUnmodifiable = ((IProviderMdDimension)iNADimension).getMdCharacteristics();
                for (int i = 0; i < asUnmodifiable.size(); i++)
                {
                    if (asUnmodifiable.get(i) is INAInfoObject)
                    {
                        arrayList.add((INAInfoObject)asUnmodifiable.get(i));
                    }
                }
            }
            return arrayList;
        }

        /// <summary>
        /// Returns the first element whose name equals this characteristic's name, or null. Callers
        /// then pass the result to remove, which leaves a list holding no null elements unchanged.
        /// </summary>
        private INAInfoObject getCharacteristicByName(java.util.List csNames, string name)
		{
            java.util.Iterator it = csNames.iterator();
            while (it.hasNext())
            {
                INAInfoObject candidate = (INAInfoObject)it.next();
                if (candidate.getName().Equals(this.characteristic.getName()))
                {
                    return candidate;
                }
            }
			return null;
        }

		/// <returns> the row axis of the json response
		/// </returns>
        public override IJsonObject getResponseJson()
		{
            // Each call posts a new request; getMembers also posts its own, so using both sends
            // the request twice.
            IJsonObject iJsonObject = postRequest();
			return getRowAxisFromResponseJson(iJsonObject);
		}

		/// <summary>
		/// Build the request with the given selection state.
		/// </summary>
		/// <returns> the request </returns>
        internal override IJsonObject getRequestJson()
		{
            // Wraps DataSource, Capabilities and Definition under the ANALYTICS request key.
            // Description carries the runtime class's simple name, so a subclass shows its own
            // name.
            IJsonObject iJsonObject = JsonService.newJsonObject();
            IJsonObject iJsonObject2 = JsonService.newJsonObject();
            iJsonObject2.put("DataSource", this.characteristic.getQueryView().getDataSourceJson(INAQueryView.DataSourceRequestPurpose.MEMBERS));
            iJsonObject2.put("Capabilities", this.getCapabilitiesJson());
            iJsonObject2.put("Definition", this.getDefinition());
            iJsonObject.put(INARequestType.ANALYTICS.getValue(), iJsonObject2);
            iJsonObject.put("Description", getClass().getSimpleName());
            return iJsonObject;
        }

        /// <summary>
        /// Returns maxMembers as stored, so the attribute constructor yields -1 here.
        /// </summary>
        protected internal override int getResultSetRowLimit()
		{
			return this.maxMembers;
		}

        internal override INARequestType getType()
		{
			return INARequestType.GETMEMBERS;
		}

		internal override bool breakOnError()
		{
			return false;
		}

        protected internal override void addInAMessageToMessageManager(IMessageManagerBase messageManager, InaMessage message)
		{
            // Wraps each message from the server in a localizable MEMBER_SEARCH_ERROR text that
            // takes the characteristic's name. The original message is nested inside the new
            // InaMessage, and the wrapped one goes to the base handling.
            LocalizableShortText messageDisplayText = new LocalizableShortText(this.application, ikvm.runtime.Util.getClassFromTypeHandle(typeof(INARuntimeException).TypeHandle), "MEMBER_SEARCH_ERROR", new object[]{ this.characteristic.getName() });
            InaMessage message2 = new InaMessage(messageDisplayText, message);
            base.addInAMessageToMessageManager(messageManager, message2);
		}

        internal override java.util.List getCancellableInstanceIds()
		{
			// The only cancellable instance for this request is the characteristic's query view.
			return java.util.Collections.singletonList(this.getQueryView());
		}
	}
}
