/*
 * Checks a JSON response for a "Messages" array, turns exception-level messages into an
 * IllegalStateException and logs technical info messages. It is a Java-style enum with a single
 * constant that serves as a singleton, so callers go through INSTANCE.checkForMessages. That
 * method finds the array and hands it to processMessages, which sorts each entry by the level read
 * from its "Type" field. If any text was gathered, checkForMessages throws. appendMessage formats
 * one entry for both the error text and the log line.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java.lang;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.logging;
using dramevel.ip.bi.bics.poly.ina.res.impl.type;

namespace dramevel.ip.bi.bics.poly.ina.res.impl
{
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/InaMessageChecker;>;")]
	public sealed class InaMessageChecker : java.lang.Enum
	{
		internal static InaMessageChecker instance;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static InaMessageChecker[] valuesArray;
		
		/// <summary>
		/// Marker that appendMessage strips from message texts.
		/// </summary>
		private const string EPM = "EPM : ";
		
		private const string MESSAGE = "Message ";
		
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void staticInitialize()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(11)]
		private InaMessageChecker(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}
		
		public static InaMessageChecker INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instance;
			}
		}
		
		[LineNumberTable(73)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IJsonArray getJsonArrayOrNull(IJsonObject jsonObject, string key)
		{
			// The has check keeps getJSONArray from being asked for an absent key; a response
			// without messages becomes null, which checkForMessages treats as nothing to check.
			return !jsonObject.has(key) ? null : jsonObject.getJSONArray(key);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 175, 102, 103, 104, 113, 107, 104, 112, 232, 58, 237, 73})]
		private StringBuilder processMessages(IJsonArray messages, IPolyLoggerFactory loggerFactory)
		{
			StringBuilder builder = new StringBuilder();
			// Messages at any level other than exception or TECHNICAL_INFO are skipped. Only
			// exception-level ones reach the returned builder, so an empty builder means there is
			// nothing to throw.
			for (int i = 0; i < messages.length(); i = checked(i + 1))
			{
				IJsonObject message = messages.getJSONObject(i);
				MessageLevel level = MessageLevel.of(message.getInt("Type"));
				if (level.isException())
				{
					appendMessage(builder, message);
				}
				else if (level == MessageLevel.TECHNICAL_INFO)
				{
					logTechnicalInfoMessage(message, loggerFactory);
				}
			}
			return builder;
		}
		
		[LineNumberTable(new byte[]{159, 189, 107, 140, 112, 159, 17, 108, 112, 159, 20, 104})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendMessage(StringBuilder builder, IJsonObject message)
		{
			// Separates entries with a newline. Example: entries numbered 12 and 13 with texts
			// "EPM : Bad" and "Late" give "Message 12\nBad\nMessage 13\nLate".
			if (builder.length() != 0)
			{
				builder.append("\n");
			}
			if (message.has("Number"))
			{
				builder.append(new StringBuilder("Message ").append(message.getString("Number")).append("\n").ToString());
			}
			string messageText = message.getString("Text");
			// Only texts that start with the marker are changed, but Replace then removes every
			// occurrence of it in the text, not just the leading one.
			if (messageText.StartsWith("EPM : ", StringComparison.Ordinal))
			{
				messageText = messageText.Replace("EPM : ", "");
			}
			builder.append(messageText);
		}
		
		[LineNumberTable(new byte[]{11, 102, 129, 109, 107, 102, 104, 140})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void logTechnicalInfoMessage(IJsonObject message, IPolyLoggerFactory loggerFactory)
		{
			// Without a logger factory, technical info messages are dropped without any output.
			if (loggerFactory == null)
			{
				return;
			}
			IPolyLogger polyLogger = loggerFactory.getLogger(this.getClass());
			if (polyLogger.isInfoEnabled())
			{
				// A fresh builder keeps the logged text out of the error text that processMessages
				// collects.
				StringBuilder sb = new StringBuilder();
				appendMessage(sb, message);
				polyLogger.info(sb.ToString());
			}
		}
		
		[LineNumberTable(new byte[]{159, 155, 223, 4})]
		static InaMessageChecker()
		{
			// The single constant, with ordinal 0; valuesArray holds it for values().
			InaMessageChecker.instance = new InaMessageChecker("INSTANCE", 0);
			InaMessageChecker.valuesArray = new InaMessageChecker[]{InaMessageChecker.INSTANCE};
		}
		
		[LineNumberTable(new byte[]{159, 162, 109, 102, 130, 137, 107, 145})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IJsonObject checkForMessages(IJsonObject jsonResponse, IPolyLoggerFactory loggerFactory)
		{
			IJsonArray jsonArrayOrNull = getJsonArrayOrNull(jsonResponse, "Messages");
			if (jsonArrayOrNull == null)
			{
				// A response without a Messages key passes through unchanged.
				return jsonResponse;
			}
			StringBuilder stringBuilder = processMessages(jsonArrayOrNull, loggerFactory);
			// One exception-level message is enough to fail the whole response; the thrown message
			// is the newline-joined text of all of them.
			if (stringBuilder.length() != 0)
			{
				throw Throwable.__unmap((System.Exception)new IllegalStateException(stringBuilder.ToString()));
			}
			return jsonResponse;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaMessageChecker[] values()
		{
			// Returns a copy, so callers cannot change the shared valuesArray.
			InaMessageChecker[] array = InaMessageChecker.valuesArray;
			checked
			{
				InaMessageChecker[] array2 = array;
				int start = 0;
				int length;
				InaMessageChecker[] array3 = new InaMessageChecker[length = array2.Length];
				InaMessageChecker[] result = array3;
				System2.arraycopy(array, start, array3, 0, length);
				return result;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static InaMessageChecker valueOf(string s)
		{
			// Looks up a constant by name through java.lang.Enum.valueOf; only "INSTANCE" matches.
			return (InaMessageChecker)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaMessageChecker).TypeHandle), s);
		}
		
		[HideFromJava]
		[Serializable]
		public enum __Enum
		{
			INSTANCE = 0
		}
	}
}
