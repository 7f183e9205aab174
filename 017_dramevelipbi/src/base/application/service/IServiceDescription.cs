/*
 * Declares the contract for a session-bound description of a service: it reports its service type
 * and extra properties, can create the described service through an IServiceManagement, and stores
 * the result of the last creation attempt for later reading. A description can also carry a
 * sub-type, given as one of the four SubType constants, as a free name, or both. SubType is a
 * Java-style enum whose fixed instances are built once in its static constructor and looked up by
 * name through valueOf.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.@base.application.service
{
	[SignatureAttribute("<S::Lcom/sap/ip/bi/base/application/service/IService;>Ljava" +
		"/lang/Object;Lcom/sap/ip/bi/base/service/session/ISessionBoundObject;")]
	[ImplementsAttribute(new string[] {
			"dramevel.ip.bi.base.service.session.ISessionBoundObject"})]
	public interface IServiceDescription : dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{

		[SignatureAttribute("()Lcom/sap/ip/bi/base/application/service/ServiceType<+L" +
			"com/sap/ip/bi/base/application/service/IServiceDescription<TS;>;TS;>;")]
		ServiceType getServiceType();

		[SignatureAttribute("()Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;")]
		java.util.Map getPropertiesExt();

		void postInitialization();

		// In the Java signature the result is typed as the described service type S rather than
		// plain IService.
		[SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/IServiceManagem" +
			"ent;Ljava/lang/Object;)TS;")]
		IService createService(IServiceManagement ism, object o);

		// Pairs with getLastCreationAttemptResult: whatever is stored here is what that getter
		// reports.
		void setLastCreationAttemptResult(dramevel.ip.bi.@base.application.@base.ServiceCreationResult
			 scr);

		bool hasSubType();

		[SignatureAttribute("()Lcom/sap/ip/bi/base/application/service/IServiceDescri" +
			"ption$SubType;")]
		IServiceDescription.SubType getSubType();

		string getSubTypeName();

		void setSubTypeName(string s);

		// Sets the sub-type constant and a sub-type name in one call; the single-argument
		// overloads set only one of the two.
		[SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/IServiceDescri" +
			"ption$SubType;Ljava/lang/String;)V")]
		void setSubType(IServiceDescription.SubType isdst, string s);

		[SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/IServiceDescri" +
			"ption$SubType;)V")]
		void setSubType(IServiceDescription.SubType isdst);

		// Marked obsolete; the overloads taking a SubType constant are the ones to use in new
		// code.
		[System.Obsolete]
		void setSubType(string s);

		dramevel.ip.bi.@base.application.@base.ServiceCreationResult getLastCreationAttemptResult
			();

		// Marked obsolete; getPropertiesExt returns the properties as a general Map of objects
		// instead.
		[System.Obsolete]
		java.util.Properties getProperties();

		// Same as the two-argument overload but with an extra boolean flag passed through to the
		// implementation.
		[SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/IServiceManagem" +
			"ent;Ljava/lang/Object;Z)TS;")]
		IService createService(IServiceManagement ism, object o, bool b)
			;

		// Java enum carried over as a sealed class deriving from java.lang.Enum, so ordinal, name
		// and comparison come from that base class.
		[SourceFileAttribute("IServiceDescription.java")]
		[ModifiersAttribute(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers
			.Enum)]
		[InnerClassAttribute(null, Modifiers.Public | Modifiers.Static | Modifiers.Final
			| Modifiers.Enum)]
		[SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/base/application/service/IServi" +
			"ceDescription$SubType;>;")]
		public sealed class SubType : java.lang.Enum
		{
			 [LineNumberTableAttribute(new byte[] {159, 174, 112, 112, 112, 240, 60})]
			static SubType()
			{
				none = new IServiceDescription.SubType("NONE", 0);
				alias = new IServiceDescription.SubType("ALIAS", 1);
				javaClass = new IServiceDescription.SubType("JAVA_CLASS", 2);
				custom = new IServiceDescription.SubType("CUSTOM", 3);
				allValues = new IServiceDescription.SubType[] { NONE, ALIAS, JAVA_CLASS, CUSTOM };
			}
			
			 /// <summary>
			 /// Returns a fresh copy of allValues made with arraycopy, so a caller writing into the
			 /// returned array cannot change the shared table.
			 /// </summary>
			 [LineNumberTableAttribute(1)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static IServiceDescription.SubType[] values()
			{
				SubType[] @static = SubType.allValues;
				SubType[] array = @static;
				int n;
				SubType[] @new = new SubType[n = array.Length];
				SubType[] buffer = @new;
				java.lang.System2.arraycopy(@static, 0, @new, 0, n);
				return buffer;
			}

			/// <summary>
			/// Resolves a constant from its exact Java name such as "JAVA_CLASS";
			/// java.lang.Enum.valueOf throws IllegalArgumentException for an unknown name and
			/// NullPointerException for null.
			/// </summary>
			[LineNumberTableAttribute(1)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static IServiceDescription.SubType valueOf(string s)
			{
				return (IServiceDescription.SubType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle
					(typeof(SubType).TypeHandle), s);
			}

			/// <summary>
			/// Private, so the four instances created in the static constructor are the only ones
			/// and can be compared by reference.
			/// </summary>
			[LineNumberTableAttribute(31)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private SubType(string @string, int n)
				: base(@string, n)
			{
				GC.KeepAlive(this);
			}
			
			[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers
				.Synthetic)]
			private static IServiceDescription.SubType[] allValues;

			/// <summary>
			/// Hidden from Java, which sees the constant as a static field; .NET callers read it
			/// through this property.
			/// </summary>
			public static IServiceDescription.SubType NONE
			{
				[SignatureAttribute("Lcom/sap/ip/bi/base/application/service/IServiceDescripti" +
					"on$SubType;")]
				[ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers
					.Enum)]
				[HideFromJava]
				get
				{
					return none;
				}
			}

			public static IServiceDescription.SubType ALIAS
			{
				[SignatureAttribute("Lcom/sap/ip/bi/base/application/service/IServiceDescripti" +
					"on$SubType;")]
				[ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers
					.Enum)]
				[HideFromJava]
				get
				{
					return alias;
				}
			}

			public static IServiceDescription.SubType JAVA_CLASS
			{
				[HideFromJava]
				[SignatureAttribute("Lcom/sap/ip/bi/base/application/service/IServiceDescripti" +
					"on$SubType;")]
				[ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers
					.Enum)]
				get
				{
					return javaClass;
				}
			}

			public static IServiceDescription.SubType CUSTOM
			{
				[HideFromJava]
				[SignatureAttribute("Lcom/sap/ip/bi/base/application/service/IServiceDescripti" +
					"on$SubType;")]
				[ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers
					.Enum)]
				get
				{
					return custom;
				}
			}

			/// <summary>
			/// Backing fields for the public properties, assigned once in the static constructor.
			/// </summary>
			internal static IServiceDescription.SubType none;
			
			internal static IServiceDescription.SubType alias;
			
			internal static IServiceDescription.SubType javaClass;
			
			internal static IServiceDescription.SubType custom;
		}
	}
}
