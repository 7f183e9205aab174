using System;
using Enum = java.lang.Enum;
using IInaInputReadiness = dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.IInaInputReadiness;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	
	/// <summary> Empty implementation of input readiness. On INA the client is responsible for the data 
	/// maintenance.
	/// <br/>
	/// <br/>
	/// @since SAP NetWeaver 7.40 SP 00
	/// </summary>
	public sealed class InaInputReadinessEmpty:Enum, IInaInputReadiness
	{
		public static InaInputReadinessEmpty INSTANCE
		{
			
			get
			{
				return InaInputReadinessEmpty.instance;
				
			}
			
		}
		internal static InaInputReadinessEmpty instance;
		
		private static InaInputReadinessEmpty[] constants;
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private InaInputReadinessEmpty(string name, int ordinal):base(name, ordinal)
		{
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Always false for every index, so no cell is ever reported as input-ready and data entry
		/// stays with the client.
		/// </summary>
		public bool supportsPlanning(int index)
		{
			return false;
		}
		
		/// <summary>Returns an array containing the constants of this enum type, in
		/// the order they're declared.  This method may be used to iterate
		/// over the constants as follows:
		/// <pre>for (InaInputReadinessEmpty c : InaInputReadinessEmpty.values())
		/// System.out.println(c);</pre>
		/// </summary>
		/// <returns> an array containing the constants of this enum type, in the order they're declared
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static InaInputReadinessEmpty[] values()
		{
			InaInputReadinessEmpty[] result;
			// Callers receive a copy, leaving the shared constants array unchanged.
			InaInputReadinessEmpty[] values = InaInputReadinessEmpty.constants;
			result = new InaInputReadinessEmpty[values.Length];
			Array.Copy(values, 0, result, 0, values.Length);
			return result;
		}
		
		/// Returns the enum constant of this type with the specified name.
		/// The string must match <i>exactly</i> an identifier used to declare an
		/// enum constant in this type.  (Extraneous whitespace characters are 
		/// not permitted.)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static InaInputReadinessEmpty valueOf(System.String s)
		{
			// Only the name "INSTANCE" resolves; any other name throws.
			return (InaInputReadinessEmpty) Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaInputReadinessEmpty).TypeHandle), s);
		}
		static InaInputReadinessEmpty()
		{
			// Creates the instance first because the constants array is filled through the
			// INSTANCE property.
			InaInputReadinessEmpty.instance = new InaInputReadinessEmpty("INSTANCE", 0);
			InaInputReadinessEmpty.constants = new InaInputReadinessEmpty[]{InaInputReadinessEmpty.INSTANCE};
		}
	}
}
