/*
 * Provides a single-constant enum, INSTANCE, as the entry point for obtaining the INA request
 * factory. The static constructor creates that one constant and the array that values() copies.
 * getFactory hands back InaRequestFactory.INSTANCE without keeping any state of its own.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.manager;


namespace dramevel.ip.bi.bics.poly.ina.req.impl.service
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/impl/service/InaRequestService;>;")]
	public sealed class InaRequestService : java.lang.Enum
	{
		public static InaRequestService INSTANCE
		{
			[HideFromJava]
			get
			{
				return InaRequestService.instance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(10)]
		public IInaRequestFactory getFactory()
		{
			// Returns InaRequestFactory.INSTANCE rather than building a factory here.
			return InaRequestFactory.INSTANCE;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(6)]
		private InaRequestService(string text, int i) : base(text, i)
		{
			GC.KeepAlive(this);
		}

		[LineNumberTable(new byte[]
		{
			159,
			149,
			48
		})]
		static InaRequestService()
		{
			// INSTANCE takes ordinal 0, matching __Enum, and is the only entry in enumValues.
			InaRequestService.instance = new InaRequestService("INSTANCE", 0);
			InaRequestService.enumValues = new InaRequestService[]
			{
				InaRequestService.instance
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
		public new static InaRequestService[] values()
		{
			InaRequestService[] source = InaRequestService.enumValues;
			int start = 0;
			int length = source.Length;
			InaRequestService[] array = new InaRequestService[length];
			// Copies the one-element array so that callers cannot replace the shared INSTANCE
			// entry.
			Array.Copy(source, start, array, 0, length);
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
		public new static InaRequestService valueOf(string name)
		{
			// Only the name "INSTANCE" resolves; any other name raises IllegalArgumentException
			// from java.lang.Enum.valueOf.
			return (InaRequestService)java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaRequestService).TypeHandle), name);
		}

		internal static InaRequestService instance;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaRequestService[] enumValues;

		[Serializable, HideFromJava]
		public enum __Enum
		{
			INSTANCE = 0
		}
	}
}
