/*
 * Builds a minimal attribute for a query view. The given id serves as both identifier and text,
 * with a string value type, unknown semantic type, text presentation and empty lists for the two
 * list arguments.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.member {
    public class MockAttribute : MokuAttribute {
        [LineNumberTable(new byte[] {
            159, 157, 127, 3
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public MockAttribute(MokuQueryView qv, string attributeId) : base(qv, attributeId, attributeId, MokuValueType.STRING, MokuSemanticType.UNKNOWN, Collections.emptyList(), Collections.emptyList(), MokuPresentationType.TEXT) {
        }
    }
}
