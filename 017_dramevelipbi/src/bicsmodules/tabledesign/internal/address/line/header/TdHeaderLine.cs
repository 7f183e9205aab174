/*
 * Header line address that takes its axis from a wrapped element, either as is or flipped to the
 * opposite axis, and sits at that axis's separator in the matrix grid. getAxis is the central
 * step: getLineLocation depends on how lineElement and opposite combine there. serializeAddress
 * writes opposite next to the nested element's own address. A table design context is built on the
 * first request and then reused. The interface-specific methods at the end forward through the
 * odd-named public methods to createAddLineOperation and getContext.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdVirtualisableTuple" })]
    public class TdHeaderLine : AbstractTdLineAddress, ITdLineAddress, ITdAddress, ITdAxisSupport, ITdLineLocatable, ITdVirtualisableTuple, ITdElementNatural
	{
		// Source of the axis: either a wrapped line address or a FixedAxisSupport built around a
		// given axis.
		private readonly ITdAxisSupport lineElement;

		// When true, getAxis returns the opposite of lineElement's axis instead of the axis
		// itself.
		private readonly bool opposite;

		// Filled by the first getContext call and null until then.
		private TdContext context;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 6, 104, 103, 103 })]
		public TdHeaderLine(ITdLineAddress lineElement)
			: base()
		{
			// Wrapping another line address defaults to the opposite axis, so the header of a line
			// on one axis lies on the other axis.
			this.lineElement = lineElement;
			this.opposite = true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(31)]
		private static ITdAxisSupport getFixedAxis(TdAxis a)
		{
			return new FixedAxisSupport(a);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(106)]
		public override TdLineAddressType getLineAddressType()
		{
			return TdLineAddressType.HEADERLINE;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
															   	{
															   		18, 113, 130, 107, 148
															   	})]
		public override TdAxis getAxis(IMatrixInformation matrixInformation)
		{
			// A null axis from the wrapped element passes through as null. It is checked first so
			// that opposite() is never called on null.
			if (this.lineElement.getAxis(matrixInformation) == null)
			{
				return null;
			}
			if (this.opposite)
			{
				// For example, an element on axis a with opposite true yields a.opposite().
				return this.lineElement.getAxis(matrixInformation).opposite();
			}
			return this.lineElement.getAxis(matrixInformation);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(132)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The text is the line type name followed by the wrapped element's text in
			// parentheses.
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder(java.lang.String.valueOf((object) this.getLineAddressType().ToString())).append(" (");
			java.lang.Object element = (java.lang.Object) this.lineElement;
			
			return stringBuilder.append(element.ToString()).append(")").ToString();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(111)]
		public virtual TdOperationAddLineHeaderLine createAddLineOperation(TdPosition position)
		{
			// The position argument is not read, and the operation is built from this line alone.
			return new TdOperationAddLineHeaderLine(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
															   	{
															   		66, 107, 122, 102, 104, 140
															   	})]
		public override ITableDesignContext getContext(TableDesignManager tableDesignManager)
		{
			// The context is built once. Later calls return the same object whatever manager is
			// passed, because tableDesignManager is never read.
			if (this.context == null)
			{
				// The single context element carries only this line's text and context type. Its
				// characteristic, member and operation are null.
				TdContextElement tdContextElement = new TdContextElement(this.ToString(), (IQvCharacteristic) null, (IQvCharacteristicMember) null, (ITableDesignOperationAddLine) null, this.
					getLineAddressType().getContextType());
				java.util.ArrayList list = new java.util.ArrayList();
				((java.util.List) list).add(tdContextElement);
				this.context = new TdContext(list);
			}
			return this.context;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
															   	{
															   		1, 104, 108, 103
															   	})]
		public TdHeaderLine(TdAxis axis)
			: base()
		{
			// The axis is given directly, so opposite is false and getAxis returns exactly this
			// axis through the fixed wrapper.
			this.lineElement = TdHeaderLine.getFixedAxis(axis);
			this.opposite = false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
															   	{
															   		159, 127, 99, 104, 103, 103
															   	})]
		public TdHeaderLine(ITdLineAddress lineElement, bool opposite)
			: base()
		{
			bool isOpposite = opposite;
			this.lineElement = lineElement;
			this.opposite = isOpposite;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(78)]
		public virtual TdAxis getFixedAxis()
		{
			// This ignores opposite and queries lineElement with null matrix information. For a
			// header built with opposite true, the result can therefore differ from getAxis.
			return this.lineElement.getAxis(null);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
															   	{
															   		33, 123, 118, 107, 108, 102
															   	})]
		public override void serializeAddress(IDomWriter domWriter)
		{
			// The type attribute and the opposite flag are written before the ADDRESS node is
			// opened. The nested element then writes its address inside that node, and
			// nodeCompleted pairs with addNode.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getLineAddressType().
				ToString());
			domWriter.addElement(TdAddressDeserializer.TdDomElements.OPPOSITE.ToString(), this.opposite);
			domWriter.addNode("ADDRESS");
			this.lineElement.serializeAddress(domWriter);
			domWriter.nodeCompleted();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;")]
		[LineNumberTable(92)]
		public override java.util.List getParentOperations()
		{
			// A header line has no parent operations. Arrays.asList over an empty array gives an
			// empty fixed-size list.
			return java.util.Arrays.asList((object[]) new ITdOperationAddLine[0]);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
															   	{
															   		47, 113, 130, 120
															   	})]
		public override TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
		{
			// Without an axis there is no place in the matrix, so the method returns null instead
			// of a range.
			if (this.getAxis(engine.getMatrixInformation()) == null)
			{
				return null;
			}
			// A header line occupies exactly its axis's separator position, so the range starts
			// and ends there; for example, separator 3 gives the range 3 to 3.
			int separatorPosition = engine.getMatrix().getSeparatorPosition(this.getAxis
			                                                                	(engine.getMatrixInformation()));
			return new TdLineRangeContainer(separatorPosition, separatorPosition, this.getAxis
			                                                                      	(engine.getMatrixInformation()));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(127)]
		public override TdAddressDeserializer deserializationMethod()
		{
			// Deserialization picks the header-line reader, which matches the type attribute
			// written in serializeAddress.
			return TdAddressDeserializer.HEADER_LINE;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers((Modifiers) 4161)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[NameSig("createAddLineOperation", "(Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.operation.ITdOperationAddLine;")]
		public virtual ITdOperationAddLine __n1ebfc47f254c07a873afd5ab(TdPosition tp)
		{
			// Forwards to the public createAddLineOperation.
			return this.createAddLineOperation(tp);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers((Modifiers) 4161)]
		[NameSig("getContext", "(Ldramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext;")]
		public virtual ITableDesignContext __nd86f2c3a14f8abcff0431c24(TableDesignManager tdm)
		{
			return this.getContext(tdm);
		}
		
		[HideFromJava]
		ITableDesignContext ITdLineAddress.getContext(TableDesignManager a)
		{
			// Both interface views of getContext route through the same method, so they share the
			// cached context.
			return this.__nd86f2c3a14f8abcff0431c24(a);
		}
		
		[HideFromJava]
		ITableDesignContext ITdAddress.getContext(TableDesignManager a)
		{
			return this.__nd86f2c3a14f8abcff0431c24(a);
		}
		
		[HideFromJava]
		ITdVirtualTupleElement ITdVirtualisableTuple.createAddLineOperation(TdPosition a)
		{
			// The operation is returned as a virtual tuple element for this interface.
			return this.createAddLineOperation(a);
		}
		
		[HideFromJava]
		ITdOperationAddLine ITdElementNatural.createAddLineOperation(TdPosition a)
		{
			// Reaches createAddLineOperation through the forwarding method, so the position is
			// again unused.
			return this.__n1ebfc47f254c07a873afd5ab(a);
		}
	}
}
