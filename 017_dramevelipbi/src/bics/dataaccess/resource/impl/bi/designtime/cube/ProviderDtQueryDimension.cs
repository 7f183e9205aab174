/*
 * Describes a design-time dimension by pairing a cube dimension with a chosen, non-empty list of
 * characteristics. Name and text come from the cube dimension and the characteristics from the
 * constructor's list; no alternative name is ever offered.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.cube
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using java;

	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtDimension"
	})]
	public class ProviderDtQueryDimension : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtDimension
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ProviderDtDimension cubeDimension;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtCharacteristic;>;")]
		private java.util.List characteristics;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/cube/ProviderDtDimension;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtCharacteristic;>;)V")]
        [LineNumberTable(new byte[] { 159, 172, 104, 113, 139, 103, 103 })]
		public ProviderDtQueryDimension(ProviderDtDimension cubeDimension, java.util.List dimensionCharacteristics) : base()
		{
			// A null or empty characteristics list is refused with UnsupportedOperationException;
			// the cube dimension is not checked, so a null one fails only later, in getName or
			// getText.
			if (null == dimensionCharacteristics || dimensionCharacteristics.isEmpty()) {
				throw java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			this.cubeDimension = cubeDimension;
			// The caller's list is kept as is, not copied, so later changes by the caller show
			// through getCharacteristics.
			characteristics = dimensionCharacteristics;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(40)]
		public virtual string getName()
		{
			return cubeDimension.getName();
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(55)]
		public virtual string getText()
		{
			return cubeDimension.getText();
		}

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtCharacteristic;>;")]
		public virtual java.util.List getCharacteristics()
		{
			return characteristics;
		}
	}
}
