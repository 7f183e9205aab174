/*
 * A single-constant, Java-style enum that serves as the logger factory. The static constructor
 * creates INSTANCE and the values array. getLogger builds a new BicsLogger on each call, and each
 * logger forwards to a location that LoggingService resolves for the requested class. Messages are
 * wrapped in LocaleAgnosticText, so the location receives a localizable text that yields the raw
 * message for every locale. values and valueOf follow java.lang.Enum conventions over the
 * one-element array.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.feat.logging
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.logging.IPolyLoggerFactory" })]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public
		 | global::IKVM.Attributes.Modifiers.Final
		 | global::IKVM.Attributes.Modifiers.Super
		 | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/feat/logging/MokuLoggerFactory;>;Lcom/sap/ip/bi/bics/poly/api/logging/IPolyLoggerFactory;")]
	public sealed class MokuLoggerFactory : global::java.lang.Enum, dramevel.ip.bi.bics.poly.api.logging.IPolyLoggerFactory
	{
		// Set once by the static constructor and read through the INSTANCE property.
		internal static dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory instance;
		// Backing array for values(). It holds exactly INSTANCE and is handed out only as a copy.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private
			 | global::IKVM.Attributes.Modifiers.Final
			 | global::IKVM.Attributes.Modifiers.Static
			 | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory[] enumValues;
		
		// Calling this method forces the static constructor to run first, because the type
		// declares an explicit static constructor; the body does nothing else.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void ensureStaticInit()
		{
		}
		
		// The static constructor is the only caller shown, creating the one constant with name
		// "INSTANCE" and ordinal 0.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(12)]
		private MokuLoggerFactory(string name, int ordinal)
			: base(name, ordinal)
		{
			global::System.GC.KeepAlive(this);
		}
		public static global::dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory INSTANCE
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public
				 | global::IKVM.Attributes.Modifiers.Static
				 | global::IKVM.Attributes.Modifiers.Final
				 | global::IKVM.Attributes.Modifiers.Enum)]
			get
			{
				return dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory.instance;
			}
		}
		
		// Order matters here: instance is assigned before the array is built, because the array
		// initializer reads the INSTANCE property. With the two steps reversed, the array would
		// contain null.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 156, 16 })]
		static MokuLoggerFactory()
		{
			dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory.instance = new dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory("INSTANCE", 0);
			dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory.enumValues = new dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory[]
				{ INSTANCE };
		}
		
		// Returns a fresh BicsLogger on every call with no caching, so each call also performs a
		// LoggingService location lookup for clazz.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/Class<*>;)Lcom/sap/ip/bi/bics/poly/api/logging/IPolyLogger;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(18)]
		public global::dramevel.ip.bi.bics.poly.api.logging.IPolyLogger getLogger(global::java.lang.Class clazz)
		{
			return new dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory.BicsLogger(clazz);
		}
		
		// Copies enumValues into a new array, so a caller that modifies the result cannot change
		// the enum's own list. With one constant, the copy has length 1.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		public static global::dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory[] values()
		{
			dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory[] source = dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory.enumValues;
			dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory[] copy = new dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory[
				source.Length];
			global::java.lang.System2.arraycopy(source, 0, copy, 0, source.Length);
			return copy;
		}
		
		// Resolves a constant by name through java.lang.Enum.valueOf. Only "INSTANCE" matches; any
		// other name throws IllegalArgumentException, and a null name throws NullPointerException.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		public static dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory valueOf(string s)
		{
			return (dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory)global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory).TypeHandle), 
				s);
		}
		
		// The logger handed out by getLogger. All its calls go to the ILocation resolved once in
		// its constructor.
		[global::IKVM.Attributes.SourceFileAttribute("MokuLoggerFactory.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Private
			 | global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.logging.IPolyLogger" })]
		internal sealed class BicsLogger : global::java.lang.Object, dramevel.ip.bi.bics.poly.api.logging.IPolyLogger
		{
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private
				 | global::IKVM.Attributes.Modifiers.Final)]
			private global::dramevel.ip.bi.@base.service.logging.ILocation location;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 167, 104, 113 })]
			[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/Class<*>;)V")]
			public BicsLogger(global::java.lang.Class clazz)
				: base()
			{
				location = global::dramevel.ip.bi.@base.service.logging.LoggingService.getInstance().getLocation(clazz);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(31)]
			public bool isInfoEnabled()
			{
				return location.isActivated(dramevel.ip.bi.@base.service.logging.Severity.INFO);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 178, 118 })]
			public void info(string message)
			{
				// Does not check isInfoEnabled itself, so whether disabled INFO messages are
				// dropped is decided by location.log. Callers can test isInfoEnabled first to
				// avoid building a costly message.
				location.log(dramevel.ip.bi.@base.service.logging.Severity.INFO, 
					(dramevel.ip.bi.@base.service.localization.ILocalizableText)new dramevel.ip.bi.bics.poly.provider.feat.logging.MokuLoggerFactory.LocaleAgnosticText(
					message));
			}
		}
		
		// Lets a plain string pass where an ILocalizableText is required. format ignores the
		// locale and getId returns the same text, so the message doubles as its own identifier.
		[global::IKVM.Attributes.SourceFileAttribute("MokuLoggerFactory.java")]
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Private
			 | global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.localization.ILocalizableText" })]
		internal sealed class LocaleAgnosticText : global::java.lang.Object, dramevel.ip.bi.@base.service.localization.ILocalizableText
		{
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private
				 | global::IKVM.Attributes.Modifiers.Final)]
			private string text;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 186, 104, 103 })]
			public LocaleAgnosticText(string text)
				: base()
			{
				this.text = text;
			}
			
			public string format(global::java.util.Locale locale)
			{
				return text;
			}
			
			public string getId()
			{
				return text;
			}
		}
		
		// Mirrors the single enum constant with the same ordinal, 0.
		[global::System.Serializable]
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public enum __Enum
		{
			INSTANCE = 0
		}
	}
}
