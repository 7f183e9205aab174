/*
 * Describes a variant catalog service request by a context type, a context name and a variable
 * processor, on top of a base system service description built for
 * IVariantCatalogService.SERVICE_TYPE. The setters fill the three fields after construction.
 * hashCode and equals read these fields together with the base state. Two instances match when the
 * base comparison passes and their type, name and system alias agree, and any processors present
 * on both sides are equal.
 */
using System;
using System.ComponentModel;

namespace dramevel.ip.bi.@base.application.variableprocessor.variants.impl
{
	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemServiceDescription<Lcom/sap/" +
		"ip/bi/base/application/variableprocessor/variants/IVariantCatalogService;>;Lco" +
		"m/sap/ip/bi/base/application/variableprocessor/variants/IVariantCatalogService" +
		"Description;")]
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.application.variableprocessor.variants.IVariantCatalogServiceDescription" })]
	public class VariantCatalogServiceDescription : dramevel.ip.bi.@base.application.service.@base.BaseSystemServiceDescription, IVariantCatalogServiceDescription, dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		private string contextName;

		private VariantContextType contextType;

		private IVariableProcessor variableProcessor;

		public virtual VariantContextType getContextType()
		{
			return contextType;
		}

		public virtual string getContextName()
		{
			return contextName;
		}

		public virtual IVariableProcessor getVariableProcessor()
		{
			return variableProcessor;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 169, 107 })]
		public VariantCatalogServiceDescription()
			: base(IVariantCatalogService.SERVICE_TYPE)
		{
		}

		public virtual void setContextName(string contextName)
		{
			this.contextName = contextName;
		}

		public virtual void setContextType(VariantContextType variantContextType)
		{
			contextType = variantContextType;
		}

		public virtual void setVariableProcessor(IVariableProcessor variableProcessor)
		{
			this.variableProcessor = variableProcessor;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 30, 135, 127, 3, 159, 3 })]
		public override int hashCode()
		{
			// The base hash is combined with the context type and then the name, using the
			// multiplier 31. For example, a base hash of 7, a type hash of 3 and a name hash of 5
			// give 31*7+3 = 220, then 31*220+5 = 6825. The processor and system alias are left
			// out, and equal descriptions still share a hash because equals demands an equal type
			// and name.
			int result = base.hashCodeOfBaseService();
			result = 31 * result + (contextType != null ? contextType.GetHashCode() : 0);
			result = 31 * result + (contextName != null ? contextName.GetHashCode() : 0);
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 40, 108, 107, 162, 135, 118, 162, 118, 162, 127
			, 13, 162, 107, 116, 107, 162, 162 })]
		public override bool equals(object obj)
		{
			if (base.equalsOfBaseService(obj))
			{
				if (!(obj is VariantCatalogServiceDescription))
				{
					return false;
				}
				VariantCatalogServiceDescription other = (VariantCatalogServiceDescription)obj;
				if (!contextType.Equals((object)other.getContextType()))
				{
					return false;
				}
				if (!java.lang.String.instancehelper_equals(contextName, (object)other.getContextName()))
				{
					return false;
				}
				// Processors are compared only when both sides have one. If either is null this
				// check passes, so a description without a processor can equal one that has a
				// processor.
				if (variableProcessor != null && other.getVariableProcessor() != null && !((java.lang.Object)variableProcessor).Equals((object)other.getVariableProcessor()))
				{
					return false;
				}
				// The system aliases must either both be null or be equal strings; any other
				// combination makes the descriptions unequal.
				if (getSystemAlias() != null)
				{
					return java.lang.String.instancehelper_equals(getSystemAlias(), (object)other.getSystemAlias());
				}
				if (other.getSystemAlias() != null)
				{
					return false;
				}
				return true;
			}
			return false;
		}
	}
}
