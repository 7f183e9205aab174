/*
 * Builds the request settings for one drillable object, such as a dimension, in two forms:
 * result-set requests through newInstanceForRs and member-access requests through
 * newInstanceForMembers. Each factory uses getPresentable to pick a presentable, the hierarchy
 * when hierarchy properties exist and otherwise the drillable's own, and asks it for the
 * presentations to send. Each also builds the attribute-properties map with the parent's
 * newInstanceMap and passes everything to the one private constructor. That constructor copies the
 * attribute list, reduces the alignment to its Poly form and the visibility to a flag. equals and
 * hashCode combine the parent's result with this class's own fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using IKVM.Attributes;

#pragma warning disable 109


namespace dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties
{
    /// <summary>
    /// Every field is assigned only in the private constructor, and instances are created only
    /// through the static factories.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.request.base.IPolyDrillableProperties" })]
    public class MokuDrillableProperties : global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuInfoObjectProperties, global::dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties, global::dramevel.ip.bi.bics.poly.api.request.@base.IPolyInfoObjectProperties
    {
        // The drillable's own aggregation types for result-set requests; member requests get an
        // empty list.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyResultAggregationType;>;")]
        private global::java.util.List aggregationTypes;
        // Null when the result-set path finds no active hierarchy, or when a member caller passes
        // null. getPresentable and getReadMode both branch on it.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private global::dramevel.ip.bi.bics.poly.api.request.@base.IPolyHierarchyProperties hierarchyProperties;
        // A copy made in the constructor, so later changes to the caller's list don't show here;
        // getAttributes returns this internal copy itself.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;")]
        private global::java.util.List attributes;
        // Kept in its Poly form, converted from the MokuResultMemberAlignment passed in; it is
        // null for member requests and for drillables that aren't dimensions.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private global::dramevel.ip.bi.bics.poly.api.types.PolyResultMemberAlignment resultMemberAlignment;
        // True only when the visibility passed in was Visibility.CONDITIONAL; any other value,
        // including null, gives false.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool conditionalAggregationVisibility;
        // Keyed by attribute and built by newInstanceMap from the same attribute list.
        // getAttributeProperties looks values up here.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyInfoObjectProperties;>;")]
        private global::java.util.Map attributeProperties;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode readMode;

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;")]
        public virtual global::java.util.List getAttributes()
        {
            return attributes;
        }

        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuHierarchyProperties;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;)Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuDrillableProperties;")]
        [LineNumberTable(72)]
        public static global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDrillableProperties newInstanceForMembers(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuHierarchyProperties hierarchyProperties, global::java.util.List attributes)
        {
            return newInstanceForMembers(dimension, hierarchyProperties, -1, attributes);
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyResultAggregationType;>;")]
        public virtual global::java.util.List getAggregationTypes()
        {
            return aggregationTypes;
        }

        public virtual global::dramevel.ip.bi.bics.poly.api.request.@base.IPolyHierarchyProperties getHierarchyProperties()
        {
            return hierarchyProperties;
        }

        // Returns null only when the chosen source returns null.
        [LineNumberTable(40)]
        private static global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable getPresentable(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable drillable, global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuHierarchyProperties hierarchyProperties)
        {
            // The hierarchy from the properties takes precedence; the drillable's own presentable
            // is used only when the properties are null.
            object presentable = hierarchyProperties != null ? hierarchyProperties.getHierarchy() : drillable.getPresentable();
            global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable mokuPresentable = presentable as global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable;
            // A non-null object that isn't an IMokuPresentable raises IncompatibleClassChangeError
            // instead of quietly becoming null.
            if (!(presentable is global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable) && presentable != null)
            {
                throw new global::java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable");
            }
            return mokuPresentable;
        }

        [Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyResultAggregationType;>;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyHierarchyProperties;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyInfoObjectProperties;>;Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuResultMemberAlignment;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Visibility;Lcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;)V")]
        [LineNumberTable(new byte[]
        {
            37, 105, 103, 103, 109, 122, 121, 104,
            104
        })]
        private MokuDrillableProperties(global::java.util.List aggregationTypes, global::dramevel.ip.bi.bics.poly.api.request.@base.IPolyHierarchyProperties hierarchyProperties, global::java.util.List presentations, global::java.util.List attributes, global::java.util.Map attributeProperties, global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment resultMemberAlignment, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility visibility, global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode readMode)
            : base(presentations)
        {
            this.aggregationTypes = aggregationTypes;
            this.hierarchyProperties = hierarchyProperties;
            // The ArrayList copy requires attributes to be non-null, unlike the other arguments,
            // which may be null.
            this.attributes = new global::java.util.ArrayList(attributes);
            // A null alignment stays null; otherwise only its Poly equivalent is kept, and the
            // Moku object is not stored.
            this.resultMemberAlignment = ((resultMemberAlignment != null) ? resultMemberAlignment.getPolyAlignment() : null);
            conditionalAggregationVisibility = visibility == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.CONDITIONAL;
            this.attributeProperties = attributeProperties;
            this.readMode = readMode;
        }

        [LineNumberTable(new byte[]
        {
            159, 186, 103, 153, 102, 115, 101, 153,
            104, 110, 103, 99, 103, 107, 104, 105,
            105, 174
        })]
        public static global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDrillableProperties newInstanceForRs(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable drillable, global::java.lang.Integer drillLevel)
        {
            // Called on every drillable, dimension or not, before the type check below.
            global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy mokuHierarchy = drillable.getHierarchy();
            // A hierarchy counts only if it exists and reports isActive. An inactive one leaves
            // hierarchyProperties null, so the presentations then come from the drillable itself.
            bool activeHierarchy = mokuHierarchy != null && mokuHierarchy.isActive();
            global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuHierarchyProperties hierarchyProperties;
            // Without a drill level, the one-argument MokuHierarchyProperties constructor is used;
            // with one, its int value is passed on. Either way an inactive hierarchy gives null.
            if (drillLevel == null)
            {
                hierarchyProperties = ((!activeHierarchy) ? null : new global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuHierarchyProperties(mokuHierarchy));
            }
            else
            {
                hierarchyProperties = ((!activeHierarchy) ? null : new global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuHierarchyProperties(mokuHierarchy, drillLevel.intValue()));
            }
            global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable presentable = getPresentable(drillable, hierarchyProperties);
            // The chosen presentable turns the drillable's result-set presentations into the list
            // passed to the parent constructor.
            global::java.util.List presentations = presentable.getMokuPresentationsForRequest(drillable.getResultSetPresentations());
            // Defaults for a drillable that isn't a dimension: no attributes, no alignment and the
            // BOOKED read mode.
            global::java.util.List attributes = global::java.util.Collections.emptyList();
            global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment resultMemberAlignment = null;
            global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode readMode = global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode.BOOKED;
            // A dimension replaces all three defaults with its result-set settings, including a
            // read mode taken from its result-set access mode.
            if (drillable is global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)
            {
                global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension mokuDimension = (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)drillable;
                attributes = mokuDimension.getResultSetAttributes();
                resultMemberAlignment = mokuDimension.getResultMemberAlignment();
                readMode = mokuDimension.getMokuResultSetAccessMode().getPolyReadMode();
            }
            // newInstanceMap gets false here but true on the member path. The aggregation types
            // come from the drillable here, while member requests always carry an empty list.
            return new global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDrillableProperties(drillable.newPolyAggregationTypes(), hierarchyProperties, presentations, attributes, global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuInfoObjectProperties.newInstanceMap(attributes, false), resultMemberAlignment, drillable.getResultVisibility(), readMode);
        }

        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuHierarchyProperties;ILjava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;)Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuDrillableProperties;")]
        [LineNumberTable(new byte[]
        {
            26, 104, 109, 104
        })]
        public static global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDrillableProperties newInstanceForMembers(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuHierarchyProperties hierarchyProperties, int drillLevel, global::java.util.List attributes)
        {
            // Unlike the result-set path, no isActive check is made: any non-null
            // hierarchyProperties the caller passes decides both the presentable and the read
            // mode.
            global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable presentable = getPresentable(dimension, hierarchyProperties);
            // Starts from the dimension's member-access presentations rather than its result-set
            // ones.
            global::java.util.List presentations = presentable.getMokuPresentationsForRequest(dimension.getMemberAccessPresentations());
            global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode readMode = getReadMode(dimension, hierarchyProperties);
            // Member requests carry no aggregation types and no alignment. The attribute list
            // comes from the caller and must be non-null because the constructor copies it.
            return new global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDrillableProperties(global::java.util.Collections.emptyList(), hierarchyProperties, presentations, attributes, global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuInfoObjectProperties.newInstanceMap(attributes, true), null, dimension.getResultVisibility(), readMode);
        }

        [LineNumberTable(83)]
        private static global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode getReadMode(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuHierarchyProperties hierarchyProperties)
        {
            // Both branches read a member access mode, from the hierarchy when properties exist
            // and otherwise from the dimension. The result-set path instead reads the dimension's
            // result-set access mode.
            return (hierarchyProperties != null) ? hierarchyProperties.getHierarchy().getMokuMemberAccessMode().getPolyReadMode() : dimension.getMokuMemberAccessMode().getPolyReadMode();
        }

        [LineNumberTable(68)]
        public static global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDrillableProperties newInstanceForRs(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable drillable)
        {
            // A null drill level sends the overload down its one-argument MokuHierarchyProperties
            // branch.
            return newInstanceForRs(drillable, null);
        }

        [LineNumberTable(114)]
        public virtual global::dramevel.ip.bi.bics.poly.api.request.@base.IPolyInfoObjectProperties getAttributeProperties(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute attribute)
        {
            // Returns null for an attribute that is not in the map; the cast relies on every
            // stored value being an IPolyInfoObjectProperties.
            return (global::dramevel.ip.bi.bics.poly.api.request.@base.IPolyInfoObjectProperties)attributeProperties.@get(attribute);
        }

        public virtual global::dramevel.ip.bi.bics.poly.api.types.PolyResultMemberAlignment getResultMemberAlignment()
        {
            return resultMemberAlignment;
        }

        public virtual bool isConditionalAggregationVisibility()
        {
            return conditionalAggregationVisibility;
        }

        public virtual global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode getReadMode()
        {
            return readMode;
        }

        [LineNumberTable(new byte[]
        {
            85, 103, 127, 3, 127, 3, 127, 3,
            127, 3, 127, 3, 120
        })]
        public override int hashCode()
        {
            // Starts from the parent's hash and folds in each field with the 31 multiplier, where
            // a null field adds 0. attributeProperties is left out here and in equals, so objects
            // that differ only in that map still compare equal and hash alike.
            int hash = base.hashCode();
            hash = 31 * hash + ((aggregationTypes != null) ? ((global::java.lang.Object)aggregationTypes).GetHashCode() : 0);
            hash = 31 * hash + ((attributes != null) ? ((global::java.lang.Object)attributes).GetHashCode() : 0);
            hash = 31 * hash + ((hierarchyProperties != null) ? ((global::java.lang.Object)hierarchyProperties).GetHashCode() : 0);
            hash = 31 * hash + ((resultMemberAlignment != null) ? resultMemberAlignment.GetHashCode() : 0);
            hash = 31 * hash + ((readMode != null) ? readMode.GetHashCode() : 0);
            // The flag adds 0 when true and 1 when false, so two objects that differ only in this
            // flag get hashes that differ by exactly 1.
            hash = 31 * hash + (conditionalAggregationVisibility ? 0 : 1);
            return hash;
        }

        [LineNumberTable(new byte[]
        {
            97, 103, 130, 108, 130, 107, 130, 103,
            107, 107, 130, 118, 130, 107, 107, 130,
            118, 130, 107, 107, 130, 118, 130, 113,
            130, 113, 130, 113, 130
        })]
        public override bool equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            // The parent's check runs before the type test, so the parent's rules decide first for
            // null and for objects of other types.
            if (!base.equals(obj))
            {
                return false;
            }
            // Passing the parent's check doesn't guarantee obj is this type, so the type is tested
            // before the cast.
            if (!(obj is global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDrillableProperties))
            {
                return false;
            }
            global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDrillableProperties mokuDrillableProperties = (global::dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuDrillableProperties)obj;
            // Each of the three reference fields is compared with Equals, with two nulls counting
            // as equal, which matches the null handling in hashCode.
            if (aggregationTypes == null)
            {
                if (mokuDrillableProperties.aggregationTypes != null)
                {
                    return false;
                }
            }
            else if (!((global::java.lang.Object)aggregationTypes).Equals(mokuDrillableProperties.aggregationTypes))
            {
                return false;
            }
            if (attributes == null)
            {
                if (mokuDrillableProperties.attributes != null)
                {
                    return false;
                }
            }
            else if (!((global::java.lang.Object)attributes).Equals(mokuDrillableProperties.attributes))
            {
                return false;
            }
            if (hierarchyProperties == null)
            {
                if (mokuDrillableProperties.hierarchyProperties != null)
                {
                    return false;
                }
            }
            else if (!((global::java.lang.Object)hierarchyProperties).Equals(mokuDrillableProperties.hierarchyProperties))
            {
                return false;
            }
            // Alignment and read mode are compared by reference with != rather than through
            // Equals.
            if (resultMemberAlignment != mokuDrillableProperties.resultMemberAlignment)
            {
                return false;
            }
            if (readMode != mokuDrillableProperties.readMode)
            {
                return false;
            }
            if (conditionalAggregationVisibility != mokuDrillableProperties.conditionalAggregationVisibility)
            {
                return false;
            }
            return true;
        }
    }
}
