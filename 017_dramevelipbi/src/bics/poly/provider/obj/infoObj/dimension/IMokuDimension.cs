/*
 * Defines a dimension that joins fourteen interfaces, covering member access and caching,
 * query-view characteristics and attributes, drilling, presentation, result-set access modes,
 * extended aggregation and special-key members. On top of these it creates an IMokuComponentList
 * for selections. It reaches hierarchies by unique name, through a plain getter or only when
 * active. Attributes come back as four separate untyped lists or singly by name. It also reports
 * access modes, member sorting, result alignment, a member request and background filters.
 */
using java.util;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension {
    public interface IMokuDimension : IPolyDimension, IMokuMemberAccessor, IProviderQvCharacteristic,
        IProviderMemberAccessSupport, IProviderQvAttributeContainer, IEventListener, IProviderMemberAccessCacheSupport,
        IMokuDrillable, IProviderQvPresentationSupport, IProviderQvResultSetAccessModesProvider,
        IProviderMemberAccessModeSupport, IProviderQvCharacteristicExtendedAggregationSupport,
        IProviderInfoObjectSemanticalTypeSupport, IMokuSpecialKeyMembersAccessor {

        IMokuComponentList createSelectionComponentList();

        IMokuHierarchy getHierarchyIfActive();

        IMokuHierarchy getHierarchy( string hierarchyUniqueName ) ;

        IMokuHierarchy getHierarchy();

        bool isOverallResultDimension() ;

        List getMembers();

        /// <summary>
        /// These redeclarations narrow the special-key getters of IMokuSpecialKeyMembersAccessor to
        /// return IMokuDimensionMember.
        /// </summary>
        IMokuDimensionMember getNullMember() ;

        IMokuDimensionMember getEmptyMember() ;

        IMokuDimensionMember getSpecialKeyMember(string memberKey);

        /// <summary>
        /// A member lookup that takes an IMokuHierarchy next to the string key.
        /// </summary>
        IMokuDimensionMember getMember(string memberKey, IMokuHierarchy imh);

        List getAttributes() ;
        List getMdAttributes() ;

        List getMemberAccessAttributes();

        List getResultSetAttributes();

        IMokuAttribute getAttribute( string iObjectName ) ;

        /// <summary>
        /// getMemberAccessMode and getResultSetAccessMode return the provider types
        /// IMemberAccessMode and IQvResultSetAccessMode, while getMokuResultSetAccessMode and the
        /// inherited getMokuMemberAccessMode return MokuAccessMode.
        /// </summary>
        IMemberAccessMode getMemberAccessMode() ;

        IQvResultSetAccessMode getResultSetAccessMode();

        /// <summary>
        /// The MokuAccessMode argument has the type returned by getMokuMemberAccessMode and
        /// getMokuResultSetAccessMode.
        /// </summary>
        List getBackgroundFilters( MokuAccessMode mam );

        MokuMemberAccessSorting getMemberSorting() ;

        MokuResultMemberAlignment getResultMemberAlignment() ;

        MokuMemberRequest getMemberRequest() ;

        MokuAccessMode getMokuResultSetAccessMode();

    }
}
