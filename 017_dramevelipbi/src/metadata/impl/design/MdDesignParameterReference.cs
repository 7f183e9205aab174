/*
 * Points to a parameter and records whether it is mandatory, while visibility and delivery version
 * come from the AbstractMetadataObject base. ToString prints only the parameter name and the two
 * flags, not the base text.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using dramevel.ip.bi.util.builder.bi;
//package dramevel.ip.bi.metadata.impl.design;
namespace dramevel.ip.bi.metadata.impl.design
{
	[Implements(new string[]{
		"dramevel.ip.bi.metadata.IMdParameterReference"
	})]
	public class MdDesignParameterReference : AbstractMetadataObject, IMdParameterReference
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMdParameter parameter;
		private bool mandatory;

		/// <summary>
		/// The reference takes its provider, model, name and texts from the parameter it points to.
		/// </summary>
		public MdDesignParameterReference(IMdParameter parameter, bool mandatory, bool isVisible, int deliveryVersion)
			: base(parameter.getMdProvider(), parameter.getMdModel(), parameter.getName(), parameter.getCaption(), parameter.getDescription(), null, null, deliveryVersion, isVisible, null)
		{
			// parameter must be non-null, since its getters are called before this body runs. The
			// caption and description keys and the group are passed to the base as null.
			this.parameter = parameter;
			this.mandatory = mandatory;
		}

		public virtual bool isMandatory()
		{
			return mandatory;
		}

		[LineNumberTable(new byte[]{ 159, 191, 112, 159, 7, 123, 156, 123, 156})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MdDesignParameterReference).TypeHandle));
			nextAvailable.append("[Name] = '").append(parameter.getName()).append("'");
			// Flags print as X when set and as empty text otherwise, so a visible, optional
			// reference gives [IsVisible] = 'X', [IsMandatory] = ''.
			string visibleMark = ((!isVisible()) ? "" : "X");
			nextAvailable.append(", [IsVisible] = '").append(visibleMark).append("'");
			string mandatoryMark = ((!isMandatory()) ? "" : "X");
			nextAvailable.append(", [IsMandatory] = '").append(mandatoryMark).append("'");
			return nextAvailable.resolveAndRelease();
		}

		public virtual IMdParameter getParameter()
		{
			return parameter;
		}

		[LineNumberTable(37)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new virtual bool isDelivered(int version)
		{
			// Hides the base method but gives the same answer, so calls through either type agree.
			return base.isDelivered(version);
		}

		public virtual void setMandatory(bool isMandatory)
		{
			mandatory = isMandatory;
		}
	}
}
