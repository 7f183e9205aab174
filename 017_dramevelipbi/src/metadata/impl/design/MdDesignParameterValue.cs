/*
 * Models one value of a metadata parameter. Provider and model come from the parent parameter, and
 * name, caption, description, text keys, delivery version and visibility go to
 * AbstractMetadataObject. The shorter constructor leaves both text keys null. ToString renders
 * name, visibility, caption and description as a bracketed, quoted list.
 */
namespace dramevel.ip.bi.metadata.impl.design
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.metadata.IMdParameterValue" })]
	public sealed partial class MdDesignParameterValue : AbstractMetadataObject, IMdParameterValue, IMdName
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private IMdParameter parameter;

		public MdDesignParameterValue(IMdParameter parameter, string name, string caption, string description, bool isVisible, int deliveryVersion)
			: this(parameter, name, caption, description, isVisible, deliveryVersion, null, null)
		{
		}

		/// <summary>
		/// A value of the parameter, shown with its own caption and description; the keys name the
		/// localized texts.
		/// </summary>
		public MdDesignParameterValue(IMdParameter parameter, string name, string caption, string description, bool isVisible, int deliveryVersion, string captionKey, string descriptionKey)
			: base(parameter.getMdProvider(), parameter.getMdModel(), name, caption, description, captionKey, descriptionKey, deliveryVersion, isVisible, null)
		{
			// parameter must be non-null, because the base call above already calls getMdProvider
			// and getMdModel on it before this field is set.
			this.parameter = parameter;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(52)]
		public override bool isDelivered(int version)
		{
			// Passes the version straight through, so the base class decides delivery from the
			// delivery version given at construction.
			return base.isDelivered(version);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 10, 112, 159, 2, 123, 156, 127, 2, 159, 2 })]
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The builder is obtained from getNextAvailable for this class on each call and
			// finished with resolveAndRelease, so it is not touched after the return.
			global::dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = global::dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.metadata.impl.design.MdDesignParameterValue).TypeHandle));
			biStringBuilder.append("[Name] = '").append(base.getName()).append("'");
			// Visibility prints as 'X' when visible and as an empty string otherwise: [IsVisible]
			// = 'X' or [IsVisible] = ''.
			string charSequence = !base.isVisible() ? "" : "X";
			biStringBuilder.append(", [IsVisible] = '").append(charSequence).append("'");
			// A value named N with caption C and description D that is visible gives: [Name] =
			// 'N', [IsVisible] = 'X', [Caption] = 'C', [Description] = 'D'.
			biStringBuilder.append(", [Caption] = '").append(getCaption()).append("'");
			biStringBuilder.append(", [Description] = '").append(getDescription()).append("'");
			return biStringBuilder.resolveAndRelease();
		}
	}
}
