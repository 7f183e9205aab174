/*
 * Runs three java.util.regex operations, whole-string matching, splitting and replace-all, through
 * static helpers. These helpers do not link to the Java classes directly; they look up the classes
 * and methods by name with reflection on every call. Each helper catches failures from the lookup,
 * the invocation or the regex itself. Exceptions that map to java.lang.Exception are rethrown as a
 * BIBaseRuntimeException with the message key "Pattern_0001" and the original as cause, and other
 * exceptions are rethrown unchanged. Only replaceAll checks its input for null.
 */
namespace dramevel.ip.bi.util.regex
{
	
	
	[global::System.Obsolete()]
	public class Pattern : java.lang.Object
	{
		[global::IKVM.Attributes.LineNumberTable(12)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Pattern()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 163, 194, 107, 107, 171, 122, 124, 
			137, 127, 46, 98
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool matches(string regex, string input)
		{
			// Pattern.matches(String, CharSequence) is found by its exact parameter types; a
			// mismatch makes getMethod throw NoSuchMethodException, which the catch below turns
			// into the wrapped exception.
			try
			{
				global::java.lang.Class patternClass = global::java.lang.Class.forName("java.util.regex.Pattern");
				global::java.lang.Class stringClass = global::java.lang.Class.forName("java.lang.String");
				global::java.lang.Class charSequenceClass = global::java.lang.Class.forName("java.lang.CharSequence");
				global::java.lang.reflect.Method matchesMethod = patternClass.getMethod("matches", new global::java.lang.Class[]
				{
					stringClass,
					charSequenceClass
				});
				// The method is static, so the receiver is null. It compiles regex and tests it
				// against the whole input, so matches("a+", "aaa") is true but matches("a", "ba")
				// is false.
				object matched = matchesMethod.invoke(null, new object[]
				{
					regex,
					input
				});
				// invoke returns the primitive result boxed as java.lang.Boolean, which is unboxed
				// here; a bad pattern surfaces from invoke as an InvocationTargetException
				// instead.
				bool result = ((global::java.lang.Boolean)matched).booleanValue();
				return result;
			}
			catch (global::System.Exception exception)
			{
				global::java.lang.Exception cause;
				// When the caught exception does not map to java.lang.Exception, the bare throw
				// rethrows it with its original stack trace.
				if ((cause = (global::java.lang.Exception)global::java.lang.Throwable.__map(exception, typeof(global::java.lang.Exception), true)) == null)
				{
					throw;
				}
			
				global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
				// All three helpers use the same message key, so only the cause tells a bad
				// pattern from a failed lookup.
				throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.util.regex.Pattern).TypeHandle), "Pattern_0001", cause));
			}
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			0, 107, 107, 171, 118, 179, 119, 154, 
			127, 46, 98
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string[] split(string stringToSplit, string regex)
		{
			try
			{
				global::java.lang.Class patternClass = global::java.lang.Class.forName("java.util.regex.Pattern");
				global::java.lang.Class stringClass = global::java.lang.Class.forName("java.lang.String");
				global::java.lang.Class charSequenceClass = global::java.lang.Class.forName("java.lang.CharSequence");
				// The pattern is compiled afresh on each call, and nothing is cached between
				// calls.
				global::java.lang.reflect.Method compileMethod = patternClass.getMethod("compile", new global::java.lang.Class[]
				{
					stringClass
				});
				object pattern = compileMethod.invoke(null, new object[]
				{
					regex
				});
				global::java.lang.reflect.Method splitMethod = patternClass.getMethod("split", new global::java.lang.Class[]
				{
					charSequenceClass
				});
				// Split drops trailing empty strings, so split("a,b,,", ",") gives {"a", "b"};
				// input with no match comes back as a one-element array holding the whole input.
				object parts = splitMethod.invoke(pattern, new object[]
				{
					stringToSplit
				});
				string[] array = (string[])parts;
				return array;
			}
			catch (global::System.Exception exception)
			{
				global::java.lang.Exception cause;
				if ((cause = (global::java.lang.Exception)global::java.lang.Throwable.__map(exception, typeof(global::java.lang.Exception), true)) == null)
				{
					throw;
				}
			
				global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
				throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.util.regex.Pattern).TypeHandle), "Pattern_0001", cause));
			}
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			27, 102, 194, 127, 22, 143, 127, 52, 
			98
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string replaceAll(string inputString, string regex, string replacement)
		{
			// A null input returns null before any reflection runs; a null regex still fails
			// inside String.replaceAll and is wrapped like any other error.
			if (inputString == null)
			{
				return null;
			}
			try
			{
				global::java.lang.reflect.Method replaceAllMethod = global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::java.lang.String).TypeHandle).getMethod("replaceAll", new global::java.lang.Class[]
				{
					global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::java.lang.String).TypeHandle),
					global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::java.lang.String).TypeHandle)
				});
				object[] arguments = new object[2];
				arguments[0] = regex;
				arguments[1] = replacement;
				// inputString is the receiver. In Java replacement syntax, $ and backslash are
				// special, so replaceAll("a1b2", "[0-9]", "#") returns "a#b#".
				string result = (string)replaceAllMethod.invoke(inputString, arguments);
				return result;
			}
			catch (global::System.Exception exception)
			{
				global::java.lang.Exception cause;
				if ((cause = (global::java.lang.Exception)global::java.lang.Throwable.__map(exception, typeof(global::java.lang.Exception), true)) == null)
				{
					throw;
				}
		
				global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
				throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.util.regex.Pattern).TypeHandle), "Pattern_0001", cause));
			}
		}
	}
}
