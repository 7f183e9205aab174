/*
 * Runs preparation steps against RFC functions. For each step that is a PreparationStepRfc with a
 * prepare function, the function is executed. The function and the string its execute call returns
 * are then stored back on the step as the executed function and the RFC exception. Steps of any
 * other kind, or without a function, are skipped.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.preparation;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation
{
	[IKVM.Attributes.Implements(new string[]
	{
		"dramevel.ip.bi.base.application.preparation.IPreparationExecutor"
	})]
	public class PreparationStepRfcExecutor : Object, IPreparationExecutor
	{
		private IRfcProxy rfcProxy;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 168, 232, 57, 231, 72, 103
		})]
		public PreparationStepRfcExecutor(IRfcProxy proxy)
		{
			rfcProxy = null;
			rfcProxy = proxy;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 178, 107, 103, 135, 134, 135, 103, 167
		})]
		public virtual void executePreparationStep(IPreparationStep step)
		{
			// Other step types pass through untouched and raise no error.
			if (step is PreparationStepRfc) {
				PreparationStepRfc rfcStep = (PreparationStepRfc) step;
				IRfcFunction function = rfcStep.getPrepareFunction();
				if (function != null) {
					// The returned string is stored as given, so the step records whatever the
					// function reports, including null.
					string exception = function.execute();
					rfcStep.setExecutedFunction(function);
					rfcStep.setRfcException(exception);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;" +
			")V")]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			9, 103, 109, 7, 205
		})]
		public virtual void executePreparationSteps(List steps)
		{
			// Steps run one at a time in list order; a null list throws before any step runs.
			for (int index = 0; index < steps.size(); index++) {
				IPreparationStep step = (IPreparationStep) steps.get(index);
				executePreparationStep(step);
			}
		}
	}
}
