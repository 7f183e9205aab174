#if !JAVA_NO_REFLECTION
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.util.builder;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.web.metadata.definition;
using ikvm.@internal;
using dramevel.ip.bi.metadata;
using IKVM.Attributes;

namespace dramevel.ip.bi.metadata.impl {
	[Implements(new string[] {"dramevel.ip.bi.metadata.IMdParameterValue"})]
	internal sealed class MdParameterValue : MdName, IMdParameterValue, IMdName {
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[ConstantValue(9999)]
		private int maxDeliveryVersion;

		public bool isVisible()
		{
			return true;
		}

		[LineNumberTable(new byte[] { 159, 165, 234, 56, 235, 73})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MdParameterValue(IMetadataProvider provider, IMdModel model) : base(provider, model) {
			maxDeliveryVersion = 9999;
		}

		public bool isDelivered(int version)
		{
			return true;
		}

		[LineNumberTable(new byte[] { 159, 183, 112, 159, 2, 123, 156, 127, 2, 159, 2})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
            BiStringBuilder retString = BiStringBuilderFactory
                .getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MdParameterValue).TypeHandle));
            retString.append("[Name] = '").append(getName()).append("'");
            retString.append(", [IsVisible] = '").append(isVisible() ? "X" : "").append("'");
            retString.append(", [Caption] = '").append(getCaption()).append("'");
            retString.append(", [Description] = '").append(getDescription()).append("'");
            return retString.resolveAndRelease();
		}
	}
}
#endif
