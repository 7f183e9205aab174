/*
 * Builds a sample variable requestor that gets a variable container from the application's service
 * factory, passing itself as the owner, and fills it with one text variable and one integer
 * variable. The container then serves as the variable processor, as the source of the session
 * anchor and as the basis for hasVariables. destroy hands the container back to the application
 * and clears the reference, so none of those calls may follow destroy.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.variables.samples
{
	[ImplementsAttribute(new string[]
	{
		"dramevel.ip.bi.base.application.variableprocessor.IVariableRequestor"
	})]
	[SourceFile("SampleVariableRequestor.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class SampleVariableRequest : global::dramevel.ip.bi.@base.@event.EventSource, global::dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, global::dramevel.ip.bi.@base.@event.IEventSource
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			162,
			200,
			119,
			127,
			4,
			255,
			3,
			69
		})]
		public SampleVariableRequest(IApplication application)
		{
			// The container has to exist before the variables are built, because each variable
			// takes it as its parent in the two lines that follow.
			this.variableContainer = (global::dramevel.ip.bi.@base.application.variableprocessor.IVariableContainer)global::dramevel.ip.bi.@base.application.variableprocessor.IVariableContainer.SERVICE_TYPE.createService(application, this);
			this.variableContainer.addVariable(new global::dramevel.ip.bi.@base.application.variables.samples.TextVariable(this.variableContainer, "VAR_1", "Text variable 1", true, true, -1));
			this.variableContainer.addVariable(new global::dramevel.ip.bi.@base.application.variables.samples.IntegerVariable(this.variableContainer, "VAR_2", "Integer variable", true, true));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			180,
			166,
			119,
			103
		})]
		public override void destroy()
		{
			// Base cleanup runs first. The container is then released with this same instance as
			// owner, matching the owner passed to createService.
			base.destroy();
			this.variableContainer.getApplication().releaseService(this.variableContainer, this);
			// After this, getSessionAnchor, getVariableProcessor and hasVariables would each
			// dereference null.
			this.variableContainer = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(47)]
		public override global::dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return this.variableContainer.getSessionAnchor();
		}

		public string getDefaultVariableVariantContextName()
		{
			// No default variant context name is supplied.
			return null;
		}

		public global::dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType getDefaultVariableVariantContextType()
		{
			// No default variant context type is supplied either, matching the null name above.
			return null;
		}

		public global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor getVariableProcessor()
		{
			// The container itself is handed out, so callers share the same instance and the two
			// variables seeded in the constructor.
			return this.variableContainer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(81)]
		public bool hasVariables()
		{
			bool result;
			// With only the two constructor-added variables the size is 2, so the result is true
			// unless variables are later removed from the container.
			if (this.variableContainer.getVariables().size() <= 0)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		private global::dramevel.ip.bi.@base.application.variableprocessor.IVariableContainer variableContainer;
	}
}
