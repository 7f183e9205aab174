/*
 * Capability named "BLENDING", kept as a single shared object that getInstance creates on first
 * use and returns on every later call.
 */
using System.Runtime.CompilerServices;
using ikvm.@internal;
using java;
using java.lang;
using java.util;
using java.io;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.environment;

namespace dramevel.ip.bi.bics.dataaccess.consumer.systemcapabilities
{
	public class BlendingCapability : SystemCapability
	{
		private static BlendingCapability capability;
		
		[LineNumberTable(new byte[]
		{
			159, 166, 107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BlendingCapability() : base("BLENDING")
		{
		}
		
		[LineNumberTable(new byte[]
		{
			159, 159, 106, 138
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SystemCapability getInstance()
		{
			// The private constructor means this method is the only way to obtain the object.
			if (capability == null)
			{
				capability = new BlendingCapability();
			}
			return capability;
		}
		
		/// <summary>
		/// Same text that the constructor passes to the base class.
		/// </summary>
		private const string NAME = "BLENDING";
	}
}
