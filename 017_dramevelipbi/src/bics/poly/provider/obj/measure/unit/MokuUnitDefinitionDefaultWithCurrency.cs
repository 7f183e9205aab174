/*
 * Provides one shared default unit definition with type NONE, no name or text, and true passed as
 * the last base argument.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.unit
{
	public class MokuUnitDefinitionDefaultWithCurrency : MokuUnitDefinitionSimple
	{
		[LineNumberTable(new byte[] { 159, 152, 110 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private MokuUnitDefinitionDefaultWithCurrency()
		  : base(dramevel.ip.bi.bics.poly.api.types.PolyUnitType.NONE, null, null, true)
		{
		}

		private static MokuUnitDefinitionDefaultWithCurrency instance = null;

		[LineNumberTable(new byte[] { 159, 156, 106, 138 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MokuUnitDefinitionDefaultWithCurrency getInstance()
		{
			// The instance is created on the first call and reused afterwards; the private
			// constructor leaves getInstance as the only way to obtain one.
			if (instance == null)
			{
				instance = new MokuUnitDefinitionDefaultWithCurrency();
			}
			return instance;
		}
    }
}
