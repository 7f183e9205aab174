/*
 * Represents one preparation step that runs an RFC function. The step holds the function to
 * prepare, the executor that runs it, the function given back after execution, and the first RFC
 * exception text recorded. The constructor stores the prepare function and the executor. The
 * executed function is set only when setStepResult receives an IRfcFunction. getStepResult and
 * getStepResultObject both return that stored function.
 */
using dramevel.ip.bi.@base.application.preparation;
using dramevel.ip.bi.@base.application.preparation.impl;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using IKVM.Attributes;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation
{
	public partial class PreparationStepRfc : PreparationStep
	{
		/// <summary>
		/// Stays null after construction; only setStepResult assigns it, and only when given an
		/// IRfcFunction.
		/// </summary>
		internal dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction executedFunction;

		internal dramevel.ip.bi.@base.application.preparation.IPreparationExecutor executor;

		internal dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction prepareFunction;

		/// <summary>
		/// Keeps the first exception text recorded; later texts are dropped by setRfcException.
		/// </summary>
		internal string rfcException;

		public virtual IRfcFunction getPrepareFunction()
		{
			return this.prepareFunction;
		}

		// The result is the executed function.
		public override object getStepResult()
		{
			return this.executedFunction;
		}

		public virtual string getRfcException()
		{
			return this.rfcException;
		}

		public override IPreparationExecutor getPreparationExecutor()
		{
			return this.executor;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			185,
			235,
			43,
			167,
			167,
			167,
			231,
			77,
			104,
			104
		})]
		public PreparationStepRfc(IPreparationContext context, IPreparationSupport stepOwner, PreparationEvent preparationEvent, IPreparationExecutor executor, IRfcFunction function)
			: base(context, stepOwner, preparationEvent)
		{
			// After these assignments, executedFunction and rfcException are null and the other
			// two fields hold the constructor arguments.
			this.prepareFunction = null;
			this.executedFunction = null;
			this.executor = null;
			this.rfcException = null;
			this.prepareFunction = function;
			this.executor = executor;
		}

		[LineNumberTable(new byte[]
		{
			16,
			107,
			108,
			130
		})]
		public override bool setStepResult(object result)
		{
			// Null and any result that is not an IRfcFunction return false and leave
			// executedFunction unchanged.
			if (result is IRfcFunction)
			{
				this.executedFunction = (IRfcFunction)((result is IRfcFunction) ? result : null);
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			38,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setExecutedFunction(IRfcFunction function)
		{
			// Passes the function to the base class; this method does not itself write
			// executedFunction.
			base.setIsExecuted(function);
		}

		public virtual void setRfcException(string exception)
		{
			// The first write wins. A null argument leaves the field null, so a later call can
			// still set it.
			if (this.rfcException == null)
			{
				this.rfcException = exception;
			}
		}

		[NameSig("getStepResult", "()Ljava.lang.Object;"), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getStepResultObject()
		{
			// Forwards to getStepResult, so both methods return the same object.
			return this.getStepResult();
		}
	}
}
