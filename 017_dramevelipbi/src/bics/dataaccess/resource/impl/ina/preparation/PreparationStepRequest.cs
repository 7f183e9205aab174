/*
 * Models a preparation step that sends one kind of request, metadata, result set or close, to the
 * system behind a query view, and keeps the request that was run. The step finds its executor by
 * matching system aliases against the executors that the shared preparation context already holds,
 * and builds a new one when none matches. The outcome comes in through setStepResult and is read
 * back with getExecutedRequest, because getStepResult yields nothing.
 */
using System;
using System.Runtime.CompilerServices;

using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.preparation;
using dramevel.ip.bi.@base.application.preparation.impl;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.service.model.impl.request;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation
{
	public class PreparationStepRequest : PreparationStep
	{
		/// <summary>
		/// Kept here as well as passed to the base constructor: its system alias picks the
		/// executor, and its application seeds a new executor.
		/// </summary>
		private INAQueryView selector;

		private PreparationStepRequest.RequestType type;

		/// <summary>
		/// Stays null until setStepResult receives a non-null result.
		/// </summary>
		private INARequest executedRequest;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PreparationStepRequest(IPreparationContext context, INAQueryView selector, PreparationEvent preparationEvent, PreparationStepRequest.RequestType type) : base(context, selector, preparationEvent)
		{
			this.selector = selector;
			this.type = type;
		}

		public virtual PreparationStepRequest.RequestType getType()
		{
			return this.type;
		}

		public virtual INAQueryView getSelector()
		{
			return this.selector;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IPreparationExecutor getPreparationExecutor()
		{
			// Stays null unless the scan finds a request executor for the same system alias; the
			// first such match wins.
			PreparationRequestExecutor preparationRequestExecutor = null;
			IUnmodifiableList unmodifiableList = this.context.getPreparationExecutorsOfSteps();
			Iterator iterator = unmodifiableList.iterator();
			while (iterator.hasNext())
			{
				IPreparationExecutor preparationExecutor = (IPreparationExecutor)iterator.next();
				// Skips executors of other kinds, so a context holding only non-request executors
				// always ends in a new executor.
				if (preparationExecutor is PreparationRequestExecutor)
				{
					PreparationRequestExecutor preparationRequestExecutor2 = (PreparationRequestExecutor)preparationExecutor;
					if (preparationRequestExecutor2.getSystemAlias().Equals(this.selector.getSystemDescription().getSystemAlias()))
					{
						preparationRequestExecutor = preparationRequestExecutor2;
						break;
					}
				}
			}
			if (preparationRequestExecutor == null)
			{
				// The new executor is returned to the caller but not added to the context's list.
				preparationRequestExecutor = new PreparationRequestExecutor(this.selector.getApplication(), this.selector.getSystemDescription().getSystemAlias());
			}
			return preparationRequestExecutor;
		}

		public override object getStepResult()
		{
			// Always null; the executed request is read through getExecutedRequest instead.
			return null;
		}

		public override bool setStepResult(object result)
		{
			// A non-null result that is not an INARequest fails this cast; a null result clears
			// the field and the method returns false.
			this.executedRequest = (INARequest)result;
			return result != null;
		}

		public virtual INARequest getExecutedRequest()
		{
			return this.executedRequest;
		}

		public sealed class RequestType : java.lang.Enum
		{
			internal static PreparationStepRequest.RequestType resultSet;

			internal static PreparationStepRequest.RequestType metaData;

			internal static PreparationStepRequest.RequestType close;

			private static PreparationStepRequest.RequestType[] allValues;
			
			public static PreparationStepRequest.RequestType ResultSet
			{
				get
				{
					return PreparationStepRequest.RequestType.resultSet;
				}
			}
			
			public static PreparationStepRequest.RequestType MetaData
			{
				get
				{
					return PreparationStepRequest.RequestType.metaData;
				}
			}

			public static PreparationStepRequest.RequestType Close
			{
				get
				{
					return PreparationStepRequest.RequestType.close;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private RequestType(string name, int ordinal) : base(name, ordinal)
			{
				GC.KeepAlive(this);
			}

			static RequestType()
			{
				// Ordinals follow creation order: MetaData 0, ResultSet 1, Close 2, which is also
				// the order of allValues.
				PreparationStepRequest.RequestType.metaData = new PreparationStepRequest.RequestType("MetaData", 0);
				PreparationStepRequest.RequestType.resultSet = new PreparationStepRequest.RequestType("ResultSet", 1);
				PreparationStepRequest.RequestType.close = new PreparationStepRequest.RequestType("Close", 2);
				PreparationStepRequest.RequestType.allValues = new PreparationStepRequest.RequestType[]
				{
					PreparationStepRequest.RequestType.MetaData,
					PreparationStepRequest.RequestType.ResultSet,
					PreparationStepRequest.RequestType.Close
				};
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static PreparationStepRequest.RequestType[] values()
			{
				// Returns a fresh copy of the shared array, so a caller that changes the result
				// cannot alter what later calls see.
				PreparationStepRequest.RequestType[] array = PreparationStepRequest.RequestType.allValues;
				PreparationStepRequest.RequestType[] array2 = array;
				int srcPos = 0;
				int length;
				PreparationStepRequest.RequestType[] array3 = new PreparationStepRequest.RequestType[length = array2.Length];
				PreparationStepRequest.RequestType[] array4 = array3;
				java.lang.System2.arraycopy(array, srcPos, array3, 0, length);
				return array4;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static PreparationStepRequest.RequestType valueOf(string s)
			{
				// Finds the constant by exact name, for example "Close" gives Close.
				return (PreparationStepRequest.RequestType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PreparationStepRequest.RequestType).TypeHandle), s);
			}
		}
	}
}
