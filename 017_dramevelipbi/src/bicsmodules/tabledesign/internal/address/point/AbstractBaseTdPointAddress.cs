/*
 * Models a table-design point as the crossing of two line addresses, which subclasses supply as
 * the primary and secondary line. getPointLocations asks the grid engine where each line lies;
 * when the other line is a span address, it first adjusts that location by the span. It then
 * intersects the two locations, but only when they lie on different axes. isPresent, getAxis,
 * getLine and getContext are all built from the same two lines. The static factories pair a
 * characteristic line with a header line made from it, and the interface getContext forms all
 * route to the single public getContext.
 */
#pragma warning disable 109

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point
{
	/// <summary>
	/// Subclasses must supply the two lines plus serialization, parent operations, address type and
	/// deserializer. Everything else here is derived from the two lines.
	/// </summary>
	[IKVM.Attributes.Signature("<T1::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdLineAddress;T2::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdLineAddress;>Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;")]
	[IKVM.Attributes.Implements(new string[]{
		"dramevel.ip.bi.bicsmodules.tabledesign.internal.address.point.ITdPointAddress"})]
	public abstract class AbstractBaseTdPointAddress : global::java.lang.Object, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress, ITdAddress, ITdAxisSupport
	{
		// Receives the matrix information so a subclass can choose the line from it.
		// getPointLocations treats a null result as a point with no location.
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;" +
			")TT1;")]
		public abstract global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress getPrimaryLine(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);

		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;" +
			")TT2;")]
		public abstract global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress getSecondaryLine(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);

		[global::IKVM.Attributes.HideFromReflection]
		public abstract void serializeAddress(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter);

		[global::IKVM.Attributes.HideFromReflection]
		public abstract global::java.util.List getParentOperations();

		[global::IKVM.Attributes.HideFromReflection]
		public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType getAddressType();

		[global::IKVM.Attributes.HideFromReflection]
		public abstract global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer deserializationMethod();

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			159, 186, 104, 102, 142, 104, 119, 142
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/TdMxGridMat" +
			"rixEngine;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryv" +
			"iew/module/tabledesign/util/TdPoint;>;")]
		public virtual global::java.util.List getPointLocations(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			// Resolves the primary line's location, adjusted by the secondary line when that one
			// is a span. If the primary line cannot be located, the point has no locations and an
			// empty list is returned.
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer firstLineLocation = getFirstLineLocation(engine);
			if(firstLineLocation == null)
			{
				return global::java.util.Arrays.asList(new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint[]{
					});
			};
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer secondLineLocation = getSecondLineLocation(engine);
			// Intersections only make sense across axes, such as a column range against a row
			// range. Two lines on the same axis, or a missing second location, therefore yield an
			// empty list rather than null.
			if((secondLineLocation == null) || (firstLineLocation.getAxis() == secondLineLocation.getAxis()))
			{
				return global::java.util.Arrays.asList(new global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint[]{
					});
			};
			// The two containers compute their own crossing points. This list is what isPresent
			// tests for emptiness.
			return firstLineLocation.getLineIntersections(secondLineLocation);
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			15, 109, 102, 130, 109, 102, 130
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getFirstLineLocation(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			// Both lines must exist; if either is null, there is no location. The primary line is
			// the base here and the secondary only adjusts it, which is the reverse of
			// getSecondLineLocation.
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress primaryLine = getPrimaryLine(engine.getMatrixInformation());
			if(primaryLine == null)
			{
				return null;
			};
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress secondaryLine = getSecondaryLine(engine.getMatrixInformation());
			if(secondaryLine == null)
			{
				return null;
			};
			return getLineLocation(primaryLine, secondaryLine, engine);
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			27, 109, 102, 130, 109, 102, 130
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getSecondLineLocation(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			// Mirrors getFirstLineLocation with the roles swapped. The secondary line is the base
			// and the primary line adjusts it.
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress primaryLine = getPrimaryLine(engine.getMatrixInformation());
			if(primaryLine == null)
			{
				return null;
			};
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress secondaryLine = getSecondaryLine(engine.getMatrixInformation());
			if(secondaryLine == null)
			{
				return null;
			};
			return getLineLocation(secondaryLine, primaryLine, engine);
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			39, 104, 107, 102, 108, 144, 130, 145
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getLineLocation(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress baseLine, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress toBeAddedLine, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			// Starts from where the base line lies in the engine. Only a span address changes the
			// result. For any other kind of second line, this location is returned as is, even
			// when it is null.
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer tdLineRangeContainer = baseLine.getLineLocation(engine);
			if(toBeAddedLine is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdSpanAddress)
			{
				// A base line with no location normally means no result. The exception is a base
				// line the engine marks as a no-display address: then the span's own range,
				// computed with no base line, stands in for the location.
				if(tdLineRangeContainer == null)
				{
					if(engine.isNoDisplayAddress(baseLine))
					{
						return ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdSpanAddress)toBeAddedLine).getSpan(null, engine);
					};
					return null;
				};
				// The base line has a location, so the span narrows or shifts it relative to that
				// base line.
				return ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdSpanAddress)toBeAddedLine).adjustLineLocation(baseLine, tdLineRangeContainer, engine);
			};
			return tdLineRangeContainer;
		}

		[global::IKVM.Attributes.LineNumberTable(123)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress createPointAddressForCharacteristic(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress line)
		{
			// The same characteristic line serves both as the point's primary line and, wrapped in
			// a header line, as its secondary line.
			return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress(line, new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header.TdHeaderLine(line));
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			7, 102, 104, 127, 9, 127, 9
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdContextPoint getContext(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
		{
			// Merges the context elements of the primary line and then the secondary line into one
			// new list, in that order. Unlike getPointLocations, this method does not check either
			// line for null.
			global::java.util.ArrayList contextElements = new global::java.util.ArrayList();
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdContextPoint tdContextPoint = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdContextPoint(contextElements, false);
			tdContextPoint.getContextElements().addAll(getPrimaryLine(tableDesignManager.getEngine().getMatrixInformation()).getContext(tableDesignManager).getContextElements());
			tdContextPoint.getContextElements().addAll(getSecondaryLine(tableDesignManager.getEngine().getMatrixInformation()).getContext(tableDesignManager).getContextElements());
			return tdContextPoint;
		}

		[global::IKVM.Attributes.LineNumberTable(20)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractBaseTdPointAddress() : base()
		{
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			159, 172, 104, 113, 130
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isPresent(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			// True only when at least one intersection exists. A null list or an empty list both
			// count as absent.
			global::java.util.List pointLocations = getPointLocations(engine);
			if((pointLocations == null) || pointLocations.isEmpty())
			{
				return false;
			};
			return true;
		}

		[global::IKVM.Attributes.LineNumberTable(39)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
		{
			// A point's axis is its primary line's axis. The secondary line is not consulted.
			return getPrimaryLine(matrixInformation).getAxis(matrixInformation);
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 
			54, 104, 104, 127, 0, 98, 127, 0, 
			130
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress getLine(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
		{
			// Returns the line that lies on the given axis, but only if the other line lies on the
			// opposite axis. Example: primary on axis, secondary on axis.opposite() gives primary;
			// the reverse gives secondary; both on the same axis gives null.
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress primaryLine = getPrimaryLine(matrixInformation);
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress secondaryLine = getSecondaryLine(matrixInformation);
			if((primaryLine.getAxis(matrixInformation) == axis) && (secondaryLine.getAxis(matrixInformation) == axis.opposite()))
			{
				return primaryLine;
			};
			if((primaryLine.getAxis(matrixInformation) == axis.opposite()) && (secondaryLine.getAxis(matrixInformation) == axis))
			{
				return secondaryLine;
			};
			return null;
		}

		[global::IKVM.Attributes.LineNumberTable(115)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress createPointAddress(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural naturalCharacteristic)
		{
			// Both overloads share createPointAddressForCharacteristic. They differ only in
			// whether the characteristic is natural or comes from an add-line operation.
			return createPointAddressForCharacteristic(naturalCharacteristic);
		}

		[global::IKVM.Attributes.LineNumberTable(119)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress createPointAddress(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic virtualCharacteristic)
		{
			// The add-line operation is itself used as the line address, so it becomes both the
			// primary line and the source of the header line.
			return createPointAddressForCharacteristic(virtualCharacteristic);
		}

		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("getContext", "(Ldramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;)Ldramevel" +
			".ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesig" +
			"nContext;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext getTableDesignContext(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm)
		{
			// Returns the getContext result typed as the general table-design context. This lets
			// callers holding that interface type reach the same logic.
			return getContext(tdm);
		}

		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("getContext", "(Ldramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;)Ldramevel" +
			".ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesig" +
			"nContextPoint;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextPoint getTableDesignContextPoint(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm)
		{
			// Returns the same getContext result, typed as a context point.
			return getContext(tdm);
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextPoint dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress.getContext(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
		{
			// Routes the point-address interface form of getContext through
			// getTableDesignContextPoint. All getContext forms therefore end in the one public
			// getContext.
			return getTableDesignContextPoint(tableDesignManager);
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext ITdAddress.getContext(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
		{
			// Routes the general address interface form of getContext through
			// getTableDesignContext, which also ends in the public getContext.
			return getTableDesignContext(tableDesignManager);
		}
	}
}
