/*
 * Finds the members of one dimension in a result-set request's member collection by locating where
 * that dimension sits in the request layout. getMembers searches every axis, then each axis's
 * drillables in list order. It uses the first matching axis and position to pick the member list
 * from the collection held by the base class.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.response.member;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.member {
    [Signature( "Lcom/sap/ip/bi/bics/poly/provider/conn/request/member/AbstractMokuMemberCollection<Lcom/sap/ip/bi/bics/poly/provider/conn/request/AbstractMokuResultSetRequest;>;" )]
    public class MokuMemberCollectionFromResultSet : AbstractMokuMemberCollection {
        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( new byte[] { 159, 161, 104 } )]
        [Signature( "(Lcom/sap/ip/bi/bics/poly/provider/conn/request/AbstractMokuResultSetRequest;Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>;)V" )]
        public MokuMemberCollectionFromResultSet( AbstractMokuResultSetRequest request, IPolyMemberCollection memberCollection )
        : base( request, memberCollection ) {
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        [LineNumberTable( new byte[] { 159, 166, 108, 103, 102, 116, 106, 104, 121, 18, 
            17, 236, 72
        } )]
        [Signature( "(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;>;" )]
        protected internal override List getMembers( IMokuDimension dimension ) {
            // The request field is typed by the base class; this cast fails if the request is not
            // an AbstractMokuResultSetRequest.
            AbstractMokuResultSetRequest resultSetRequest = ( AbstractMokuResultSetRequest ) ( object ) request;
            IPolyLayoutSection layout = resultSetRequest.getLayout();
            PolyAxis[] axes = PolyAxis.values();

            // Axes are scanned in PolyAxis.values() order and the first match wins, so a dimension
            // listed on two axes gets the members of the earlier one.
            foreach ( PolyAxis axis in axes ) {
                List drillables = layout.getDrillables( axis );

                for ( int index = 0; index < drillables.size(); index++ ) {

                    // Equality is decided by the drillable's Equals, with the dimension as
                    // argument. The loop index doubles as the position passed to getMemberList;
                    // for example, a match at the third drillable of an axis asks for
                    // getMemberList(axis, 2).
                    if ( ( ( IPolyDrillable ) drillables.@get( index ) ).Equals( ( object ) dimension ) )
                        return polyCollection.getMemberList( axis, index );
                }
            }

            // When no drillable matches, Collections.emptyList returns an empty list that cannot
            // be modified.
            return Collections.emptyList();
        }
    }
}
