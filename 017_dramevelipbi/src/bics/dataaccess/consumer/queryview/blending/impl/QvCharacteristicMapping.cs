/*
 * Holds a fixed pairing of a primary characteristic with a secondary one, both set only in the
 * constructor and exposed through getters, plus a readable text form.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl
{
	using IKVM.Attributes;
	using System;
	using System.Runtime.CompilerServices;
	using java;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
	using dramevel.ip.bi.util.builder.bi;
	[Modifiers(Modifiers.Super)]
	internal sealed class QvCharacteristicMapping : global::java.lang.Object, IQvCharacteristicMapping
	{
		private IQvCharacteristic primary;
		private IQvCharacteristic secondary;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 156, 104, 103, 103
		})]
		internal QvCharacteristicMapping(IQvCharacteristic primary, IQvCharacteristic secondary)
		{
			this.primary = primary;
			this.secondary = secondary;
		}

		public IQvCharacteristic getPrimaryCharacteristic()
		{
			return this.primary;
		}

		public IQvCharacteristic getSecondaryCharacteristic()
		{
			return this.secondary;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 173, 108, 108, 124, 124
		})]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The builder comes from a factory keyed by this class, and resolveAndRelease returns
			// the text and releases the builder. Example output is "Characteristic
			// Mapping\nPrimary: A\nSecondary: B" with no trailing newline.
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(this.getClass());
			nextAvailable.append("Characteristic Mapping\n");
			nextAvailable.append("Primary: ").append(this.primary.getName()).append("\n");
			nextAvailable.append("Secondary: ").append(this.secondary.getName());
			return nextAvailable.resolveAndRelease();
		}
	}
}
