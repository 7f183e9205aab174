/*
 * Describes a failure or notice raised while a service is being created. It carries a message with
 * and without log detail, a severity, the service type, any connection exception and root cause,
 * and a system alias. The nested ErrorType is a Java-style enum whose four constants are built
 * once in its static constructor and handed out through properties, values() and valueOf().
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;


namespace dramevel.ip.bi.@base.application.service
{
	public interface IServiceCreationError
	{
		string getText();

		string getTextWithLog();

		/// <summary>
		/// Severity of this error, as one of the four ErrorType constants.
		/// </summary>
		IServiceCreationError.ErrorType getErrorType();

		[Signature("()Lcom/sap/ip/bi/base/application/service/ServiceType<**>;")]
		ServiceType getServiceType();

		dramevel.ip.bi.@base.service.connection.impl.ConnectionException getConnectionException();

		java.lang.Exception getRootCause();

		string getSystemAlias();

		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/base/application/service/IServiceCreationError$ErrorType;>;")]
		[SourceFile("IServiceCreationError.java"), InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public sealed class ErrorType : java.lang.Enum
		{
			public static IServiceCreationError.ErrorType FATAL
			{
				[HideFromJava]
				get
				{
					return IServiceCreationError.ErrorType.fatal;
				}
			}

			public static IServiceCreationError.ErrorType WARNING
			{
				[HideFromJava]
				get
				{
					return IServiceCreationError.ErrorType.warning;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(12)]
			private ErrorType(string text, int i) : base(text, i)
			{
				GC.KeepAlive(this);
			}

			public static IServiceCreationError.ErrorType NONE
			{
				[HideFromJava]
				get
				{
					return IServiceCreationError.ErrorType.none;
				}
			}

			public static IServiceCreationError.ErrorType INFO
			{
				[HideFromJava]
				get
				{
					return IServiceCreationError.ErrorType.info;
				}
			}

			[LineNumberTable(new byte[]
			{
				159,
				155,
				112,
				112,
				112,
				240,
				60
			})]
			static ErrorType()
			{
				// Construction order fixes the ordinals: NONE 0, INFO 1, WARNING 2, FATAL 3,
				// matching __Enum. Reordering these lines changes the ordinals and the order that
				// values() returns.
				IServiceCreationError.ErrorType.none = new IServiceCreationError.ErrorType("NONE", 0);
				IServiceCreationError.ErrorType.info = new IServiceCreationError.ErrorType("INFO", 1);
				IServiceCreationError.ErrorType.warning = new IServiceCreationError.ErrorType("WARNING", 2);
				IServiceCreationError.ErrorType.fatal = new IServiceCreationError.ErrorType("FATAL", 3);
				// Must list the constants in ordinal order, because values() returns a copy of
				// this array.
				IServiceCreationError.ErrorType.enumValues = new IServiceCreationError.ErrorType[]
				{
					IServiceCreationError.ErrorType.none,
					IServiceCreationError.ErrorType.info,
					IServiceCreationError.ErrorType.warning,
					IServiceCreationError.ErrorType.fatal
				};
			}

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
			public static IServiceCreationError.ErrorType[] values()
			{
				// A fresh copy is returned so that callers who change the array cannot alter the
				// shared enumValues.
				IServiceCreationError.ErrorType[] source = IServiceCreationError.ErrorType.enumValues;
				int length = source.Length;
				IServiceCreationError.ErrorType[] copy = new IServiceCreationError.ErrorType[length];
				Array.Copy(source, 0, copy, 0, length);
				return copy;
			}

			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
			public static IServiceCreationError.ErrorType valueOf(string name)
			{
				// Looks up the constant by its exact name through java.lang.Enum.valueOf, so
				// "FATAL" gives FATAL and an unknown name raises IllegalArgumentException.
				return (IServiceCreationError.ErrorType)java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(IServiceCreationError.ErrorType).TypeHandle), name);
			}

			internal static IServiceCreationError.ErrorType fatal;

			internal static IServiceCreationError.ErrorType warning;

			internal static IServiceCreationError.ErrorType none;

			internal static IServiceCreationError.ErrorType info;

			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static IServiceCreationError.ErrorType[] enumValues;

			[Serializable, HideFromJava]
			public enum __Enum
			{
				NONE = 0,
				INFO = 1,
				WARNING = 2,
				FATAL = 3
			}
		}
	}
}
