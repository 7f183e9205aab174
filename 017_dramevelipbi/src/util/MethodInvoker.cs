/*
 * Finds and calls public single-argument methods by reflection, and builds method names from
 * constant-style names. getMethod resolves a method on the target's runtime class and remembers
 * failed lookups in a shared map. The by-name callMethod either throws NoSuchMethodException or
 * passes the found method to the other callMethod, which invokes it with one argument and turns
 * checked failures into BIBaseRuntimeException. convertToMethodName produces names for such
 * lookups in camel case between a prefix and a suffix. The class has only static members and
 * cannot be instantiated.
 */
using java;
using java.lang;
using java.lang.reflect;
using java.util;
using dramevel.ip.bi;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.util
{
	public sealed class MethodInvoker : Object
	{
		[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Class;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static Map doNotLookupMethodMap;

		private const string PASSIVE_VALUE_TRANSFER = "PassiveValueTransfer";

		private const string PVTR = "PVTR";

		private const string WORD_SEPARATOR = "_.";

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			103, 139, 137, 127, 51, 98, 105, 108, 137, 104, 108, 137, 168,
			127, 17, 98
		})]
		public static object callMethod(object targetObject, java.lang.reflect.Method method, object parameterObject)
		{
			try {
				object[] parameters = new object[] {
					parameterObject
				};
				object result = method.invoke(targetObject, parameters);
				return result;
			}
			catch (InvocationTargetException invocationException) {
				Throwable.__map(invocationException, true);
				// Unwraps the exception thrown by the invoked method, so its own type decides what
				// the caller sees.
				java.lang.Exception cause = (java.lang.Exception)invocationException.getTargetException();
				// Unchecked exceptions are rethrown unchanged. Anything else is wrapped with
				// message key MethodInvoker_0001, with the method name as argument and the
				// original as cause.
				if (cause is RuntimeException) {
					throw Throwable.__unmap((RuntimeException) cause);
				}
				if (cause is dramevel.ip.bi.@base.exception.BIBaseRuntimeException) {
					throw Throwable.__unmap((dramevel.ip.bi.@base.exception.BIBaseRuntimeException) cause);
				}
				throw Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof (MethodInvoker).TypeHandle), "MethodInvoker_0001", new object[] {
					method.getName()
				}, cause));
			}
			catch (IllegalAccessException accessException) {
				Throwable.__map(accessException, true);
				throw Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof (MethodInvoker).TypeHandle), "MethodInvoker_0001", new object[] {
					method.getName()
				}, accessException));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			60, 167, 162, 159, 7, 98, 130, 109,
			109, 103, 247, 61, 255, 16, 71, 141, 172, 127,
			10, 102, 109, 45, 255, 16, 70
		})]
		public static java.lang.reflect.Method getMethod(object targetObject, string methodName, Class parameterClass)
		{
			Class targetClass = Object.instancehelper_getClass(targetObject);
			java.lang.reflect.Method method = null;
			string key = new java.lang.StringBuilder(java.lang.String.valueOf(targetClass.getName())).append(":").append(methodName).ToString();
			bool sameParameterClass = false;
			bool known;
			lock (doNotLookupMethodMap) {
				known = doNotLookupMethodMap.containsKey(key);
				// A cache hit counts only when the same parameter class failed before. A failed
				// lookup with String followed by a call with Integer searches again, and if that
				// also fails, the entry is replaced by Integer.
				if (known) {
					sameParameterClass = ((Object) (Class) doNotLookupMethodMap.get(key)).Equals(parameterClass);
				}
			}
			if (!known || !sameParameterClass) {
				Class[] parameterTypes = new java.lang.Class[] {
					parameterClass
				};
				try {
					// The lookup runs outside the lock; only map reads and writes are guarded.
					method = targetClass.getMethod(methodName, parameterTypes);
				}
				catch (NoSuchMethodException) {
					lock (doNotLookupMethodMap) {
						doNotLookupMethodMap.put(key, parameterClass);
					}
				}
			}
			// Null means no public method with that name takes exactly this parameter class,
			// whether found by this lookup or remembered from an earlier failure.
			return method;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 190, 144, 191, 5, 168, 172, 136, 135, 226, 69, 172,
			191, 5, 168, 141, 101, 201, 106, 105, 137, 113, 233, 54,
			233, 78, 136, 136
		})]
		public static string convertToMethodName(string name, string prefix, string suffix)
		{
			BiStringBuilder transferBuilder;
			string transferName;
			// PVTR is the one name not built from its words; it expands to PassiveValueTransfer
			// between prefix and suffix.
			if (java.lang.String.instancehelper_equals(name, PVTR)) {
				transferBuilder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof (MethodInvoker).TypeHandle), java.lang.String.instancehelper_length(prefix) + java.lang.String.instancehelper_length(name) + java.lang.String.instancehelper_length(suffix));
				transferBuilder.append(prefix);
				transferBuilder.append(PASSIVE_VALUE_TRANSFER);
				transferBuilder.append(suffix);
				transferName = transferBuilder.resolveAndRelease();
				return transferName;
			}
			string lowerName = java.lang.String.instancehelper_toLowerCase(name, Locale.ENGLISH);
			// The capacity hint is the total input length. The result is never longer, because
			// separators are dropped and each character stays one character.
			BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof (MethodInvoker).TypeHandle), java.lang.String.instancehelper_length(prefix) + java.lang.String.instancehelper_length(lowerName) + java.lang.String.instancehelper_length(suffix));
			builder.append(prefix);
			// Underscore and dot both split words. StringTokenizer skips empty tokens, so doubled
			// or trailing separators add nothing and charAt(0) always has a character. For
			// example, "MAX_ROWS.count" with prefix "set" and an empty suffix becomes
			// "setMaxRowsCount".
			java.util.StringTokenizer tokenizer = new java.util.StringTokenizer(lowerName, "_.");
			string word;
			while (tokenizer.hasMoreTokens()) {
				word = tokenizer.nextToken();
				int firstChar = java.lang.String.instancehelper_charAt(word, 0);
				int upperChar = java.lang.Character.toUpperCase((char) firstChar);
				builder.append((char) upperChar);
				string rest = java.lang.String.instancehelper_substring(word, 1, java.lang.String.instancehelper_length(word));
				builder.append(rest);
			}
			builder.append(suffix);
			word = builder.resolveAndRelease();
			return word;
		}

		[IKVM.Attributes.LineNumberTable(29)]
		static MethodInvoker()
		{
			doNotLookupMethodMap = new java.util.HashMap();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 176, 134
		})]
		private MethodInvoker()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 73, 137, 102, 139, 137
		})]
		[IKVM.Attributes.Throws(new string[]
		{
			"java.lang.NoSuchMethodException"
		})]
		public static object callMethod(object targetObject, string methodName, Class parameterClass, object parameterObject)
		{
			java.lang.reflect.Method method = getMethod(targetObject, methodName, parameterClass);
			if (method == null) {
				// A null from getMethod, whether from a fresh lookup or from the cache, becomes a
				// NoSuchMethodException carrying the method name.
				throw Throwable.__unmap(new NoSuchMethodException(methodName));
			}
			object result = callMethod(targetObject, method, parameterObject);
			return result;
		}
	}
}
