/*
 * Service contract, extending ICoreService, for listeners that receive a JSON object in
 * beforeServerCall and afterServerCall and return a JSON object from each. A listener also states
 * its purpose through the nested PURPOSE enum.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using dramevel.ip.bi.@base.service;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.generic;

namespace dramevel.ip.bi.bics.service.model
{
	[Implements(new string[] {"dramevel.ip.bi.base.service.ICoreService"})]
	public interface IINAListenerService : ICoreService
	{
		// Both hooks take the same four arguments, a JSON service, an HTTP connection, a JSON
		// object and a string, and both return an IJsonObject.
		IJsonObject beforeServerCall(IJsonService ijs, IHttpConnection ihc, IJsonObject ijo, string s);
		IJsonObject afterServerCall(IJsonService ijs, IHttpConnection ihc, IJsonObject ijo, string s);
		// Reports which PURPOSE the listener serves; MOCK is the only constant declared.
		IINAListenerService.PURPOSE getListenerPurpose();
		
		[SourceFile("IINAListenerService.java")]
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/service/model/IINAListenerService$PURPOSE;" + ">;")]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		[InnerClass(null, Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
		public sealed class PURPOSE : java.lang.Enum
		{
			internal static IINAListenerService.PURPOSE mock;
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static IINAListenerService.PURPOSE[] allValues;
			
			[LineNumberTable(33), MethodImpl(MethodImplOptions.NoInlining)]
			private PURPOSE(string text, int num) : base(text, num)
			{
				GC.KeepAlive(this);
			}
			
			public static IINAListenerService.PURPOSE MOCK
			{
				[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				[HideFromJava]
				get
				{
					return IINAListenerService.PURPOSE.mock;
				}
			}
			
			[LineNumberTable(new byte[]
			{
				159, 176, 48
			})]
			static PURPOSE()
			{
				// allValues is built after mock is assigned, because the MOCK property reads that
				// field.
				IINAListenerService.PURPOSE.mock = new IINAListenerService.PURPOSE("MOCK", 0);
				IINAListenerService.PURPOSE.allValues = new IINAListenerService.PURPOSE[]
				{
					IINAListenerService.PURPOSE.MOCK
				};
			}
			
			[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
			public static IINAListenerService.PURPOSE[] values()
			{
				IINAListenerService.PURPOSE[] source = IINAListenerService.PURPOSE.allValues;
				// Returns a one-element copy, so changes to it leave allValues intact.
				return (IINAListenerService.PURPOSE[])source.Clone();
			}
			
			[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
			public static IINAListenerService.PURPOSE valueOf(string s)
			{
				// Exact, case-sensitive name lookup. Only MOCK succeeds; java.lang.Enum.valueOf
				// throws IllegalArgumentException for any other name.
				return (IINAListenerService.PURPOSE)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IINAListenerService.PURPOSE).TypeHandle), s);
			}

			[Serializable]
			[HideFromJava]
			public enum __Enum
			{
				MOCK,
			}
		}
	}
}
