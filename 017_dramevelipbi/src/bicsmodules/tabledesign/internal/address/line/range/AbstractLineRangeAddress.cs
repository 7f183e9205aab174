/*
 * Addresses a range of lines in a table design matrix by a separated area: the first part before
 * the separator, the last part after it, or both. Subclasses supply the axis the lines run along.
 * getLineLocation measures the range on the opposite axis through TdSeparatedAreaHelper and
 * returns start, end and axis as a TdLineRangeContainer. getContext builds a one-element context
 * from the area and the line address type on first use and then keeps it. The constructor fixes a
 * non-null area.
 */
using System;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.range
{
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using TdSeperatedArea = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea;
	using ITableDesignContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using TdSeparatedAreaHelper = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdSeparatedAreaHelper;
	using TdMxGridMatrixEngine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine;
	using IMatrixInformation = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation;
	using TdLineRangeContainer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer;
	public abstract class AbstractLineRangeAddress : AbstractTdLineAddress
	{
		internal TdSeperatedArea areaValue;

		protected internal TdSeperatedArea area
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return areaValue;
			}
			internal set
			{
				areaValue = value;
			}
		}

		/// <summary>
		/// Cached context; it stays null until getContext first runs.
		/// </summary>
		private TdContext context;


		public abstract override TdAxis getAxis(IMatrixInformation imi);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override ITableDesignContext getContext(TableDesignManager tableDesignManager)
		{
			AbstractLineRangeAddress abstractLineRangeAddress = this;
			// The manager argument is not used, so every later call returns the first context
			// built, whatever manager is passed.
			if (context == null)
			{
				TdContextElement tdContextElement = new TdContextElement(abstractLineRangeAddress.area.ToString(), null, null, null, getLineAddressType().getContextType());
				java.util.ArrayList arrayList = new java.util.ArrayList();
				arrayList.add(tdContextElement);
				context = new TdContext(arrayList);
			}
			return context;
		}

		/// <param name="area">must not be null</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AbstractLineRangeAddress(TdSeperatedArea area)
		{
			if (area == null)
			{
				throw java.lang.Throwable.__unmap((Exception)new java.lang.NullPointerException());
			}
			areaValue = area;
		}

		public virtual TdSeperatedArea getArea()
		{
			AbstractLineRangeAddress abstractLineRangeAddress = this;
			return abstractLineRangeAddress.area;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
		{
			AbstractLineRangeAddress abstractLineRangeAddress = this;
			TdAxis tdAxis = getAxis(engine.getMatrixInformation());
			TdAxis tdAxis2 = tdAxis.opposite();
			// The area's ordinal is looked up in areaSwitchMap, which gives 1 for FIRST_AREA, 2
			// for LAST_AREA and 3 for BOTH_AREAS.
			switch (areaSwitchMap()[abstractLineRangeAddress.area.ordinal()])
			{
				case 1:
					{
						if (!TdSeparatedAreaHelper.hasCharacteristicArea(engine, tdAxis2))
						{
							// Without characteristic lines on the opposite axis there is no first
							// area, so no range is returned.
							return null;
						}
						int startIndex = 0;
						int separatorStart = TdSeparatedAreaHelper.getSeparatorStart(engine, tdAxis2);
						// The first area runs from index 0 up to where the separator starts.
						return new TdLineRangeContainer(startIndex, separatorStart, tdAxis);
					}
				case 2:
					{
						if (!TdSeparatedAreaHelper.hasTupleArea(engine, tdAxis2))
						{
							return null;
						}
						int separatorEnd = TdSeparatedAreaHelper.getSeparatorEnd(engine, tdAxis2);
						int matrixEnd = TdSeparatedAreaHelper.getMatrixEnd(engine, tdAxis2);
						// The last area starts where the separator ends and stops at the matrix
						// end.
						return new TdLineRangeContainer(separatorEnd, matrixEnd, tdAxis);
					}
				case 3:
					{
						int startIndex2 = 0;
						int matrixEnd2 = TdSeparatedAreaHelper.getMatrixEnd(engine, tdAxis2);
						// Both areas together cover the whole matrix from index 0 to its end, with
						// no presence check.
						return new TdLineRangeContainer(startIndex2, matrixEnd2, tdAxis);
					}
				default:
					// Reached for an area whose ordinal has no entry in the map, where the array
					// still holds 0.
					throw java.lang.Throwable.__unmap((Exception)new java.lang.IllegalStateException());
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;")]
		public override java.util.List getParentOperations()
		{
			// Returns an empty fixed-size list, so adding to it throws.
			return java.util.Arrays.asList(new dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine[0]);
		}

		public override bool isPresent(TdMxGridMatrixEngine engine)
		{
			// A range address counts as present for any engine; an empty area shows up instead as
			// null from getLineLocation.
			return true;
		}

		private static int[] areaSwitchMapCache;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int[] areaSwitchMap()
		{
			// Built once and stored in a static field without locking; concurrent first calls may
			// each build an array, all with the same contents.
			int[] cached = areaSwitchMapCache;
			if (cached != null)
			{
				return cached;
			}
			int[] array = new int[TdSeperatedArea.values().Length];
			// A constant missing from TdSeperatedArea raises NoSuchFieldError, which is swallowed
			// so that its slot stays 0.
			try
			{
				array[TdSeperatedArea.BOTH_AREAS.ordinal()] = 3;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				array[TdSeperatedArea.FIRST_AREA.ordinal()] = 1;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			try
			{
				array[TdSeperatedArea.LAST_AREA.ordinal()] = 2;
			}
			catch (java.lang.NoSuchFieldError)
			{
			}
			return areaSwitchMapCache = array;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.NameSig("getContext", "(Ldramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext;")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual ITableDesignContext __nd86f2c3a14f8abcff0431c24(TableDesignManager tdm)
		{
			// Forwards to getContext with the same manager.
			return getContext(tdm);
		}
	}

}
