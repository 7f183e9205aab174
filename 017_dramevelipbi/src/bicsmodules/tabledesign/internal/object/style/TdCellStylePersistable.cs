/*
 * Keeps a reference to a table-design cell style by its style id and resolves the full style from
 * the table design manager's style manager on every property read. Instance serialization writes
 * only that id, as the subType and name attributes. The static reader builds a complete
 * TdCellStyle from an XML node's attributes and its COLOR, NO_STYLE_DEFINITION and FONT_STYLE
 * children. The getValue and convertToTableDesignOperation calls made through the ITdValue and
 * ITdCellObject interfaces are routed by forwarding methods to the typed public versions.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using java;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style {
	[Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.object.ITdCellObject", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle" })]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/style/TdCellStylePersistable;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdValue<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/style/ITdCellStyle;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/style/ITdCellStyle;")]
	public class TdCellStylePersistable : java.lang.Object, ITdCellObject, ITdObject, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdStyleIdentifiable
	{
		
		// Set to "STYLE" by the static constructor.
		internal static string XML_TAG;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TableDesignManager tableDesignManager;
		
		// The only style data this object holds. It is taken from the style at construction, and
		// every style accessor passes this object to the style manager to find the current style.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TdStyleId id;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void hxs() {
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {20, 113, 118, 98, 98, 99, 107, 134, 104, 118, 141, 118, 131, 113, 107, 102, 103, 166, 104, 134, 103, 138, 120, 140})]
		public static TdCellStyle deserialize(dramevel.ip.bi.@base.service.xml.IDomReader domReader) {
			string str = domReader.getAttributeString(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.name.ToString());
			TdStyleType tdStyleType = TdStyleType.getEnum(domReader.getAttributeString(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.subType.ToString()));
			// Null here means that element was not seen. The completeness check below depends on
			// these starting values.
			java.awt.Color color = null;
			TdCellStyleFont tdCellStyleFont = null;
			// Acts as a flag: 0 means no NO_STYLE_DEFINITION child was seen, and 1 means one was.
			int noStyle = 0;
			if (domReader.hasChildren()) {
				domReader.firstChild();
				// firstChild has already moved the reader onto the first child, so the body runs
				// once before next() is tested. next() returning false ends the loop, and
				// childrenCompleted then goes back up to the style node's level.
				do {
					string name = domReader.getName();
					if (java.lang.String.instancehelper_equals(name, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.COLOR.ToString())) {
						// The integer is used as packed RGB. For example, 0xFF0000 gives red 255,
						// green 0, blue 0, with full alpha.
						color = new java.awt.Color((int)domReader.getInt());
					}
					// The element only has to be present, and no value is read from it. Its
					// presence switches the result to the name-and-type form, whatever else was
					// read.
					if (java.lang.String.instancehelper_equals(name, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.NO_STYLE_DEFINITION.ToString())) {
						noStyle = 1;
					}
					// Only a FONT_STYLE element that has children is read. The inner firstChild
					// and childrenCompleted pair puts the reader back on the FONT_STYLE element,
					// so the outer next() keeps working on the correct level.
					if (java.lang.String.instancehelper_equals(name, "FONT_STYLE") && domReader.hasChildren()) {
						domReader.firstChild();
						tdCellStyleFont = TdCellStyleFont.deserialize(domReader);
						domReader.childrenCompleted();
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			if (noStyle == 0) {
				// All four parts are required. For example, a node with a COLOR child but no
				// FONT_STYLE child produces null rather than a partial style.
				if (str != null && (object) tdStyleType != null && (object) color != null && (object) tdCellStyleFont != null) {
					return new TdCellStyle(str, tdStyleType, color, tdCellStyleFont);
				}
				return null;
			}
			else {
				// This path does not check str or tdStyleType, so either one can reach the
				// constructor as null if its attribute was absent.
				return new TdCellStyle(str, tdStyleType);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 171, 104, 103, 108})]
		public TdCellStylePersistable(TableDesignManager tableDesignManager, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdStyleIdentifiable style) {
			this.tableDesignManager = tableDesignManager;
			id = style.getStyleId();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(35)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle getStyle() {
			// The style is looked up on every call and not cached, so changes to the style stored
			// in the manager show up at once. The font, color and no-definition accessors each
			// repeat this lookup.
			return tableDesignManager.getStyleManager().getStyle(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/style/TdCellStylePersistable;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationCellStyle;")]
		[LineNumberTable(61)]
		public virtual TableDesignOperationCellStyle convertToTableDesignOperation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject operation, TableDesignManager tableDesignManager) {
			// Wraps the generic cell operation in the cell-style operation type. The
			// tableDesignManager parameter is used here, not the field.
			return new TableDesignOperationCellStyle(operation, tableDesignManager);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(45)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle getValue() {
			// Gives the ITdValue view the same manager-resolved style as getStyle.
			return getStyle();
		}
		
		static TdCellStylePersistable() {
			XML_TAG = "STYLE";
		}
		
		virtual public dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.TdStyleId getStyleId() {
			return id;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(50)]
		public virtual TdObjectType getObjectType() {
			return dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.TdObjectType.CELL_STYLE;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {5, 127, 1, 123})]
		public virtual void serialize(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter) {
			// Only the identifier is written: the style type from id goes into subType and the
			// name into name. The color and font are not persisted by this method.
			domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.subType.ToString(), id.getStyleType().ToString());
			domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.name.ToString(), id.getName());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/style/TdCellStylePersistable;>;")]
		[LineNumberTable(66)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject deserializeTdOperation(java.util.UUID uuid, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress address) {
			// Builds an operation carrying this class's Java class object and this instance, so
			// the operation can be tied back to a cell-style object.
			return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject(uuid, address, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCellStylePersistable).TypeHandle), this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(107)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle.ITdCellStyleFont getFontStyle() {
			// Each call does a fresh manager lookup through getStyle.
			return getStyle().getFontStyle();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(111)]
		public virtual java.awt.Color getCellColor() {
			return getStyle().getCellColor();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(116)]
		public virtual bool isNoDefinition() {
			// Reports the no-definition state of the style as it is currently stored in the
			// manager.
			return getStyle().isNoDefinition();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint ITdCellObject.convertToTableDesignOperation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject a, TableDesignManager b) {
			// A call to the interface method, which is declared to return
			// TableDesignOperationPoint, is forwarded to the public method below and on to the
			// typed convertToTableDesignOperation.
			return __n36598863394b45430837626e( a,  b);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("convertToTableDesignOperation", "(Ldramevel.ip.bi.bicsmodules.tabledesign.internal.operation.TdOperationCellObject;Ldramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;)Ldramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint;")]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationPoint __n36598863394b45430837626e(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject toco, TableDesignManager tdm) {
			return this.convertToTableDesignOperation( toco,  tdm);
		}
		
		[HideFromJava]
		object dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue.getValue() {
			// A call through ITdValue, which returns object, is forwarded to the public method
			// below and then to the typed getValue, so both routes give the same style.
			return __nb129fa9544914a1db8f5f131();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getValue", "()Ljava.lang.Object;")]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual  object __nb129fa9544914a1db8f5f131() {
			return this.getValue();
		}
	}
}
