/*
 * A single-constant enum built on java.lang.Enum, whose one value, INSTANCE, serves as the
 * provider query view capability object. The static constructor creates that constant with name
 * "INSTANCE" and ordinal 0 and stores it both in the backing field and in the values array, so the
 * INSTANCE property, values() and valueOf("INSTANCE") all give the same object. Condition
 * capabilities are not held here: addProviderContext and getConditionCapabilities both reach the
 * shared ProviderQvCapabilitiesConditions.INSTANCE.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.capability
{
	using System;
	
	using com = com;
	using IKVM.Attributes;
	using ikvm.runtime;
	
	
	[Modifiers(Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class ProviderQvCapabilities:java.lang.Enum, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCapabilities
	{
		public  dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCapabilitiesConditions getConditionCapabilities()
		{
			return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.capability.ProviderQvCapabilitiesConditions.INSTANCE;
		}
		
		/// <summary>
		/// Assigned once by the static constructor and read through the INSTANCE property.
		/// </summary>
		internal static ProviderQvCapabilities instance;
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Private)]
        private static ProviderQvCapabilities[] enumValues;
		
        [LineNumberTable(12)]
        public void addProviderContext(dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView providerQueryView)
		{
			// The query view is passed on to the conditions singleton, the same object
			// getConditionCapabilities returns.
			dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.capability.ProviderQvCapabilitiesConditions.INSTANCE.addProviderContext(providerQueryView);
		}
		
		[Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Static)]
		public static ProviderQvCapabilities INSTANCE
		{
            [LineNumberTable(14)]
			get
			{
				return instance;
			}
			
		}

        [LineNumberTable(16)]
		private ProviderQvCapabilities(System.String a, int b):base(a, b)
		{
			{
				GC.KeepAlive(this);
			}
		}
		
		static ProviderQvCapabilities()
		{
			{
				instance = new ProviderQvCapabilities("INSTANCE", 0);
				// Reads the property, which returns the field assigned on the line above, so the
				// array holds exactly that one constant.
				enumValues = new ProviderQvCapabilities[]{INSTANCE};
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static)]
        [LineNumberTable(new byte[]{1, 179})]
		public static ProviderQvCapabilities[] values()
		{
			ProviderQvCapabilities [] array = enumValues;
			// A clone is returned so a caller that changes the array cannot alter the stored list
			// of constants.
			return ((ProviderQvCapabilities[])array.Clone());
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static)]
        [LineNumberTable(new byte[]{1, 171})]
		public static ProviderQvCapabilities valueOf(System.String s)
		{
			// Looks the name up through java.lang.Enum.valueOf with this type's class object; only
			// "INSTANCE" matches a constant.
			return (ProviderQvCapabilities) java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(ProviderQvCapabilities).TypeHandle), s);
		}
		
		[Serializable, HideFromJava]
		public enum __Enum : int
		{
			INSTANCE = 0,
		}
	}
}
