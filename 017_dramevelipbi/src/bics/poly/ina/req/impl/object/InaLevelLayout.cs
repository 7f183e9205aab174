/*
 * Describes a level request as an ina layout. For each axis it lists dimensions built from the
 * drillables that the request's layout places there, and it carries the tenant, the query name and
 * the hierarchy id. All of this is computed once in the constructor from the level request and the
 * query id, and the getters only return the stored values. The remaining layout parts, such as
 * filters, sortings, variables, condition and measure structure, are answered with null or false,
 * so code that reads this layout has to treat null as none rather than expect empty lists.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
    [ImplementsAttribute(new string[] { 
    "dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLevelRequest"
    })]
    [ModifiersAttribute((Modifiers)32)]
    internal sealed class InaLevelLayout : AbstractInaCapabilityProvider, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLevelRequest, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaBaseRequest
    {
        // Maps each PolyAxis value to its list of dimensions. The constructor fills an entry for
        // every axis, so getDimensions returns a list, possibly empty, for any axis.
        [ModifiersAttribute((Modifiers)18)]
        [SignatureAttribute("Lcom/sap/ip/bi/bics/poly/api/util/IAxisMapList<Lcom/sap/ip/bi/bics/poly/ina/req/impl/" +
"api/IInaDimension;>;")]
        private global::dramevel.ip.bi.bics.poly.api.util.IAxisMapList drillables;
        
        [ModifiersAttribute((Modifiers)18)]
        private string tenant;
        
        [ModifiersAttribute((Modifiers)18)]
        private string queryName;
        
        [ModifiersAttribute((Modifiers)18)]
        private string hierarchyId;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SignatureAttribute("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;L" +
"com/sap/ip/bi/bics/poly/api/request/resultSet/IPolyLevelRequest;Lcom/sap/ip/bi/" +
"bics/poly/ina/req/impl/api/IInaQueryId;)V")]
        [LineNumberTable(new byte[] { 
        159, 180, 105, 107, 117, 54, 200, 108, 
        108, 108})]
        public InaLevelLayout(global::java.util.Set capabilities, global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyLevelRequest levelRequest, global::dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaQueryId queryId) : 
                base(capabilities)
        {
            this.drillables = new global::dramevel.ip.bi.bics.poly.api.util.PolyAxisMapList();
            {
                // Loops over all axis values, so an axis with no drillables still gets an empty
                // list rather than a missing entry.
                global::dramevel.ip.bi.bics.poly.api.util.PolyAxis[] axes = global::dramevel.ip.bi.bics.poly.api.util.PolyAxis.values();
                int axisCount = axes.Length;
                int i = 0;
                for (; i<axisCount; i++)
                {
                    global::dramevel.ip.bi.bics.poly.api.util.PolyAxis axis = axes[i];
                    drillables.put(axis, newDimensions(axis, levelRequest));
                }
            }
            // The tenant is the query's schema name and queryName is its object name, both read
            // once here, so later answers from queryId are not reflected.
            this.tenant = queryId.getSchemaName();
            this.queryName = queryId.getQueryObjectName();
            // The hierarchy id comes from the level request, not from the query id.
            this.hierarchyId = levelRequest.getHierarchyId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;Lcom/sap/ip/bi/bics/poly/api" +
"/request/resultSet/IPolyLevelRequest;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/r" +
"eq/impl/api/IInaDimension;>;")]
        [LineNumberTable(new byte[] { 
        0, 102, 127, 4, 104, 119, 233, 61, 
        232, 69})]
        private global::java.util.List newDimensions(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis axis, global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyLevelRequest levelRequest)
        {
            // Creates one derived dimension per drillable, in the order the layout's iterator
            // yields them. For example, two drillables on the axis give a two-element list, and
            // none gives an empty list.
            global::java.util.ArrayList inaDimensions = new global::java.util.ArrayList();
            global::java.util.Iterator usedDrillableIt = levelRequest.getLayout().getDrillables(axis).iterator();
            while (usedDrillableIt.hasNext())
            {
                global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable drillable = (global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable) usedDrillableIt.next();
                // Each dimension gets the properties the request assigned to that drillable,
                // together with the request's global flags.
                global::dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties props = levelRequest.getAssignedProperties(drillable);
                // The drillable is cast to IPolyDimension, so every drillable that a level layout
                // places on an axis must be a dimension, or this cast throws InvalidCastException.
                global::dramevel.ip.bi.bics.poly.ina.req.impl.@object.InaDimensionDerived inaDimension = new global::dramevel.ip.bi.bics.poly.ina.req.impl.@object.InaDimensionDerived((global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension) drillable, props, null, levelRequest.getGlobalFlags(), false, false);
                ((global::java.util.List) inaDimensions).add(inaDimension);
            }
            return inaDimensions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;)Ljava/util/List<+Lcom/sap/ip/bi/" +
"bics/poly/ina/req/impl/api/IInaDimension;>;")]
        [LineNumberTable((ushort)61)]
        public global::java.util.List getDimensions(global::dramevel.ip.bi.bics.poly.api.util.PolyAxis axis)
        {
            // Returns the list built in the constructor itself, not a copy, so changes made by the
            // caller alter this layout.
            return (global::java.util.List) this.drillables.get(axis);
        }

        public string getHierarchyId()
        {
            return this.hierarchyId;
        }

        public string getTenant()
        {
            return this.tenant;
        }

        public string getQueryName()
        {
            return this.queryName;
        }

        // This layout carries no planned values. Like the filter, sorting, variable and condition
        // getters below, it returns null rather than an empty list.
        [SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/planning" +
"/IPolyPlannedValue;>;")]
        public global::java.util.List getPlannedValues()
        {
            return null;
        }

        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFil" +
"terStore;>;")]
        public global::java.util.List getDynamicFilters()
        {
            return null;
        }

        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFil" +
"terStore;>;")]
        public global::java.util.List getFixedFilters()
        {
            return null;
        }

        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFil" +
"terStore;>;")]
        public global::java.util.List getMeasureFilters()
        {
            return null;
        }

        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDeltaDrill;" +
">;")]
        public global::java.util.List newDeltaDrills()
        {
            return null;
        }

        // No data cell limit is given; the result is null rather than a number.
        public global::java.lang.Integer getMaxDataCells()
        {
            return null;
        }

        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSor" +
"tingDataCell;>;")]
        public global::java.util.List getDataCellSortings()
        {
            return null;
        }

        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSor" +
"tingMember;>;")]
        public global::java.util.List getMemberSortings()
        {
            return null;
        }

        // Fixed to false here, as is forceMeasuresToAxisNone below.
        public bool showDataEntrySupportInformation()
        {
            return false;
        }

        public global::dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaCondition getCondition()
        {
            return null;
        }

        public global::dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasureStructure getMeasureStructure()
        {
            return null;
        }

        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/variable/IInaV" +
"ariable;>;")]
        public global::java.util.List getVariables()
        {
            return null;
        }

        public bool forceMeasuresToAxisNone()
        {
            return false;
        }
    }
}
