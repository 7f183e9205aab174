/*
 * Addresses a range of lines on a fixed axis within a separated area. It writes itself to XML and
 * names LINE_RANGE as its deserializer.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.@base.service.xml;
using java.lang;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.range {
	
	
	
	public class TdStaticLineRangeAddress : AbstractLineRangeAddress {
		private readonly TdAxis axis;

		
		public TdStaticLineRangeAddress(TdSeperatedArea area, TdAxis axis) : base(area) {
			this.axis = axis;
		}
		
		public override TdLineAddressType getLineAddressType() {
			TdStaticLineRangeAddress tdStaticLineRangeAddress = this;
			// The line address type is derived from the area rather than stored, so serialization
			// and ToString follow the area's mapping.
			return tdStaticLineRangeAddress.area.toLineAddressType();
		}
		
		public override TdAxis getAxis(IMatrixInformation matrixInformation) {
			// The axis is fixed at construction, so the matrix information is ignored.
			return axis;
		}
		
		public override void serializeAddress(IDomWriter domWriter) {
			// The type is written as an attribute, and the area and axis as the child elements
			// AREA and AXIS, each through ToString.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), getLineAddressType().ToString());
			domWriter.addElement(TdAddressDeserializer.TdDomElements.AREA.ToString(), getArea().ToString());
			domWriter.addElement(TdAddressDeserializer.TdDomElements.AXIS.ToString(), axis.ToString());
		}
		
		public override TdAddressDeserializer deserializationMethod() {
			return TdAddressDeserializer.LINE_RANGE;
		}
		
		public override string ToString() {
			// Produces the line address type followed by the axis in parentheses, for example
			// "<type> (<axis>)".
			return new StringBuilder(String.valueOf(getLineAddressType().ToString())).append(" (").append(axis.ToString()).append(")").ToString();
		}
	}
}
