/*
 * Reads a header-line address back from a DOM reader. The reader walks the children once, picking
 * up an OPPOSITE flag and an ADDRESS element. An ADDRESS of anchor type yields a header line built
 * from its axis. Any other address type goes through the shared getLineAddress, which also
 * receives the pending add-line operations. When no anchor was found, the header line is built
 * from the line address and the opposite flag.
 */
using System;

using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize {
	partial class TdAddressDeserializer {
		private sealed class dl : TdAddressDeserializer {
			public static new void gar() {
			}

			internal dl(string name, int ordinal, Class objectClass) : base(name, ordinal, objectClass, (TdAddressDeserializer)null) {
				GC.KeepAlive(this);
			}

			/// <summary>
			/// Reads only the first child. If there are no children, or the first child is not
			/// AXIS, it throws IllegalStateException.
			/// </summary>
			private TdHeaderLine getAnchorHeaderLine(IDomReader reader) {
				TdAxis tdAxis = null;
				if (reader.hasChildren()) {
					reader.firstChild();
					if (java.lang.String.instancehelper_equals(reader.getName(), TdDomElements.AXIS.ToString())) {
						tdAxis = TdAxis.valueOf(reader.getString());
					}
					// Ends the child scope opened by firstChild so the caller's reader stays
					// positioned on the ADDRESS element.
					reader.childrenCompleted();
				}
				if (tdAxis == null) {
					throw new IllegalStateException();
				}
				return new TdHeaderLine(tdAxis);
			}

			public override object deserialize(IDomReader reader, Map addLineOperations) {
				TdHeaderLine tdHeaderLine = null;
				ITdLineAddress lineAddress = null;
				// Kept as 0 or 1 and turned into a bool at construction; a missing OPPOSITE
				// element means false.
				int opposite = 0;
				if (reader.hasChildren()) {
					reader.firstChild();
					do {
						string name = reader.getName();
						if (java.lang.String.instancehelper_equals(name, TdDomElements.OPPOSITE.ToString())) {
							opposite = ((!reader.getBoolean()) ? 0 : 1);
						}
						// If several ADDRESS elements appear, a later non-anchor address replaces
						// an earlier one.
						if (java.lang.String.instancehelper_equals(name, "ADDRESS")) {
							TdLineAddressType tdLineAddressType = TdLineAddressType.getEnum(reader.getAttributeString(TdDomAttributes.type.ToString()));
							if (tdLineAddressType.Equals(TdLineAddressType.HEADERLINE_ANCHOR)) {
								tdHeaderLine = getAnchorHeaderLine(reader);
							} else {
								lineAddress = TdAddressDeserializer.getLineAddress(reader, addLineOperations);
							}
						}
					} while (reader.next());
					reader.childrenCompleted();
				}
				// A found anchor takes precedence and the opposite flag is ignored; with no
				// ADDRESS at all, a null line address is passed on.
				if (tdHeaderLine == null) {
					tdHeaderLine = new TdHeaderLine(lineAddress, opposite != 0);
				}
				return tdHeaderLine;
			}
		}
	}
}
