/*
 * Builds the Definition JSON object of a result-set request from a layout, held as a
 * single-constant Java-style enum. newJson always writes the feature request and the dimensions.
 * Filters, fixed filters, variables, drill steps and sorting are added only when present. Dynamic
 * and measure filters are merged into one list under the dynamic-filter key. Planned values become
 * coordinate objects that carry either a lock flag or a new value as text, and they switch on the
 * planning extensions.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
    using IPolyPlannedValue = dramevel.ip.bi.bics.poly.api.request.resultSet.planning.IPolyPlannedValue;
    using InaConventionsDefinition = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDefinition;
    using InaConventionsDimensions = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDimensions;
    using InaConventionsDynamicFilter = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsDynamicFilter;
    using InaConventionsFixedFilter = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsFixedFilter;
    using InaConventionsHierarchyNavigations = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsHierarchyNavigations;
    using InaConventionsNewValues = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsNewValues;
    using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
    using IInaLayout = dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout;
    using InaReqJsonServiceFactory = dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory;
    
    public sealed class InaReqFactoryDefinition : java.lang.Enum, IInaReqTemplateObject
    {
        /// <summary>
        /// The sole constant, assigned in the static constructor and exposed through INSTANCE.
        /// </summary>
        internal static InaReqFactoryDefinition instance;
        
        /// <summary>
        /// Backing array for values(), which hands out copies rather than this array.
        /// </summary>
        private static InaReqFactoryDefinition[] enumValues;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private InaReqFactoryDefinition(string name, int ordinal) : 
                base(name, ordinal)
        {
            System.GC.KeepAlive(this);
        }
        
        public static InaReqFactoryDefinition INSTANCE
        {
            [IKVM.Attributes.HideFromJava()]
            get
            {
                return InaReqFactoryDefinition.instance;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private java.util.List getFilters(IInaLayout layout)
        {
            // Capacity is the sum of both sizes. Dynamic filters come first, then measure filters:
            // two dynamic and one measure filter give a list of three in that order.
            java.util.ArrayList filters = new java.util.ArrayList(((java.util.Collection)(layout.getDynamicFilters())).size() + ((java.util.Collection)(layout.getMeasureFilters())).size());
            ((java.util.List)(filters)).addAll(((java.util.Collection)(layout.getDynamicFilters())));
            ((java.util.List)(filters)).addAll(((java.util.Collection)(layout.getMeasureFilters())));
            return filters;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IJsonObject newPlanningExtensions()
        {
            IJsonObject extensions = InaReqJsonServiceFactory.newJsonObject();
            // Forces planning mode.
            extensions.put("PlanningMode", "ForcePlanning");
            IJsonObject actionDescription = InaReqJsonServiceFactory.newJsonObject();
            actionDescription.put("action", "MASS_DATA_ENTRY");
            // The nested action description is stored as its ToString() text rather than as a
            // nested JSON object.
            extensions.put("ActionDescription", ((java.lang.Object)(actionDescription)).ToString());
            return extensions;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private dramevel.ip.bi.bics.json.api.IJsonArray newValues(java.util.List plannedValues)
        {
            dramevel.ip.bi.bics.json.api.IJsonArray values = InaReqJsonServiceFactory.newJsonArray();
            java.util.Iterator iterator = plannedValues.iterator();
            while (iterator.hasNext())
            {
                IPolyPlannedValue plannedValue = ((IPolyPlannedValue)(iterator.next()));
                IJsonObject value = InaReqJsonServiceFactory.newJsonObject();
                dramevel.ip.bi.bics.json.api.IJsonArray coordinates = InaReqJsonServiceFactory.newJsonArray();
                // Coordinates are written as a two-element array, x then y.
                coordinates.put(plannedValue.getX());
                coordinates.put(plannedValue.getY());
                value.put("Coordinates", coordinates);
                if (plannedValue.isValueLocked())
                {
                    // A locked cell gets LockedCell and no NewValueAsString.
                    value.put("LockedCell", true);
                    if (plannedValue.getValue() != null)
                    {
                        // A locked cell with a non-null value aborts the whole array, so no
                        // partial list of values is returned.
                        throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException("Should not be able to both lock a cell and have a planned value on a cell."));
                    }
                }
                else
                {
                    // Uses String.valueOf, so a null value on an unlocked cell is written as the
                    // text null.
                    value.put("NewValueAsString", java.lang.String.valueOf(plannedValue.getValue()));
                }
                values.put(value);
            }
            return values;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IJsonObject newJson(IInaLayout layout)
        {
            IJsonObject definition = InaReqJsonServiceFactory.newJsonObject();
            // Always written first, built from the layout's capabilities and maximum data-cell
            // count.
            definition.put(InaConventionsDefinition.RESULT_SET_FEATURE_REQUEST.getJsonName(), InaReqFactoryFeature.INSTANCE.newJson(layout.getCapabilities(), layout.getMaxDataCells()));
            java.util.List dynamicFilters = this.getFilters(layout);
            // Empty filter lists leave the key out entirely instead of writing an empty array.
            if (!dynamicFilters.isEmpty())
            {
                definition.put(InaConventionsDynamicFilter.getInstance().getJsonName(), InaReqFactoryFilters.INSTANCE.newJson(dynamicFilters));
            }
            java.util.List fixedFilters = layout.getFixedFilters();
            if (!fixedFilters.isEmpty())
            {
                definition.put(InaConventionsFixedFilter.getInstance().getJsonName(), InaReqFactoryFilters.INSTANCE.newJson(fixedFilters));
            }
            java.util.List variables = layout.getVariables();
            if (!variables.isEmpty())
            {
                definition.put(InaConventionsVariable.getJsonName(), InaReqFactoryVariables.INSTANCE.newJson(variables));
            }
            // Drill steps are produced by the layout's newDeltaDrills call, and the key is omitted
            // when that list is empty.
            java.util.List deltaDrills = layout.newDeltaDrills();
            if (!deltaDrills.isEmpty())
            {
                definition.put(InaConventionsHierarchyNavigations.getInstance().getJsonName(), InaReqFactoryHierarchyNavigations.INSTANCE.newJson(deltaDrills));
            }
            java.util.List sortings = layout.getDataCellSortings();
            // Sortings may be null; both null and empty omit the SORT key.
            if (sortings != null && !sortings.isEmpty())
            {
                definition.put(InaConventionsDefinition.SORT.getJsonName(), InaReqFactorySort.INSTANCE.newJson(sortings));
            }
            // Dimensions are written unconditionally, built from the whole layout.
            definition.put(InaConventionsDimensions.getInstance().getJsonName(), InaReqFactoryDimensions.INSTANCE.newJson(layout));
            java.util.List plannedValues = layout.getPlannedValues();
            // Planning extensions appear when there are planned values or when data-entry
            // information is requested. For example, no values with the data-entry flag on gives
            // PlanningExtensions but no new-values key.
            if (!plannedValues.isEmpty() || layout.showDataEntrySupportInformation())
            {
                definition.put("PlanningExtensions", this.newPlanningExtensions());
            }
            if (!plannedValues.isEmpty())
            {
                definition.put(InaConventionsNewValues.getInstance().getJsonName(), this.newValues(plannedValues));
            }
            return definition;
        }
        
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 166, 48})]
        static InaReqFactoryDefinition()
        {
            // Ordinal 0, named INSTANCE, matching the __Enum member.
            InaReqFactoryDefinition.instance = new InaReqFactoryDefinition("INSTANCE", 0);
            InaReqFactoryDefinition.enumValues = new InaReqFactoryDefinition[] {
                    InaReqFactoryDefinition.INSTANCE};
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static InaReqFactoryDefinition[] values()
        {
            // A copy is returned so callers cannot change the shared array.
            InaReqFactoryDefinition[] source = enumValues;
            int length = source.Length;
            InaReqFactoryDefinition[] copy = new InaReqFactoryDefinition[length];
            java.lang.System2.arraycopy(source, 0, copy, 0, length);
            return copy;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static InaReqFactoryDefinition valueOf(string s)
        {
            // Name lookup through Java's Enum.valueOf; only INSTANCE matches, and any other name
            // throws.
            return ((InaReqFactoryDefinition)(java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaReqFactoryDefinition).TypeHandle), s)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public object newJson(object o)
        {
            // Untyped entry point for IInaReqTemplateObject; any argument that is not an
            // IInaLayout fails the cast.
            return newJson(((IInaLayout)(o)));
        }
        
        [System.Serializable()]
        [IKVM.Attributes.HideFromJava()]
        public enum __Enum : int
        {
            /// <summary>
            /// Mirrors the single constant and its ordinal.
            /// </summary>
            INSTANCE = 0,
        }
    }
}
