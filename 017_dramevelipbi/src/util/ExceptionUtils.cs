using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.util
{
	using BIBaseRuntimeException = dramevel.ip.bi.@base.exception.BIBaseRuntimeException;
	using INestableException = dramevel.ip.bi.@base.exception.INestableException;
	using BiStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilder;
	using BiStringBuilderFactory = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;
	using PrintWriter = global::java.io.PrintWriter;
	using StringWriter = global::java.io.StringWriter;
	using ClassLoader = global::java.lang.ClassLoader;
	using Object = global::java.lang.Object;
	using Exception = global::java.lang.Exception;
	using Class = global::java.lang.Class;
	using Method = global::java.lang.reflect.Method;
	using ArrayList = global::java.util.ArrayList;
	using List = global::java.util.List;
	using Locale = global::java.util.Locale;
	using StringTokenizer = global::java.util.StringTokenizer;

	/// <summary>
	/// Utilities for exceptions
	/// </summary>
	public class ExceptionUtils : Object
	{
		/// <summary>
		/// Converts the <code>Throwable</code>-object into the corresponding stack trace
		/// The method behaves like {@link java.lang.Throwable#printStackTrace()} and prints to a <code>String</code>
		/// instead of a <code>PrintStream</code>, using the default platform charset.
		/// </summary>
		/// <param name="throwable"> the <code>Throwable</code>-object to be converted, <code>null</code> throwable may be passed </param>
		/// <returns> a <code>String</code>-representation of the exception's stack trace, "NO STACKTRACE" if throwable is <code>null</code> </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string convertToString(Exception throwable)
		{
			// A null throwable gets a fixed placeholder text instead of an exception, so callers
			// can log any caught value without checking it first.
			if (throwable == null)
			{
				return "NO STACKTRACE";
			}
			// The builder comes from a shared pool and is handed back by resolveAndRelease below;
			// every path after this point must reach that call.
			BiStringBuilder outX = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ExceptionUtils).TypeHandle), 10);
			Exception rootCause = getRootCause(throwable);
			string logId = null;
			if (throwable is BIBaseRuntimeException)
			{
				BIBaseRuntimeException baseException = (BIBaseRuntimeException)throwable;
				logId = baseException.getLogId();
			}
			// The log id of the outer exception wins; the root cause is asked only when the outer
			// one has none, so at most one "Log ID" line is written.
			if (logId == null && rootCause is BIBaseRuntimeException)
			{
				BIBaseRuntimeException rootException = (BIBaseRuntimeException)rootCause;
				logId = rootException.getLogId();
			}
			if (logId != null)
			{
				outX.append("Log ID: ");
				outX.append(logId);
				outX.append("\n");
			}
			// The root cause is printed first, with a "-----" separator, only when it differs from
			// the throwable; an exception without a cause is printed once.
			if (rootCause != throwable)
			{
				outX.append("Initial cause\nMessage: ");
				outX.append(getMessage(rootCause));
				outX.append("\nStack trace: ");
				outX.append(getStackTrace(rootCause));
				outX.append("\n-----\n");
			}
			outX.append("Message: ");
			outX.append(getMessage(throwable));
			outX.append("\nStack trace: ");
			outX.append(getStackTrace(throwable));
			string result = outX.resolveAndRelease();
			return result;
		}

		/// <summary>
		/// Gets the stacktrace of the <code>Throwable</code>-object as <code>String</code>.
		/// </summary>
		/// <param name="throwable"> the <code>Throwable</code>-object to convert into an <code>String</code> </param>
		/// <returns> the stacktrace as <code>String</code> </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getStackTrace(Exception throwable)
		{
			if (throwable == null)
			{
				return "no additional stacktrace";
			}
			// The class loader of the throwable's own class is used, not the thread's; for classes
			// loaded by the bootstrap loader it is null and the lookup is skipped.
			ClassLoader tccl = Object.instancehelper_getClass(throwable).getClassLoader();
			try
			{
				if (tccl != null)
				{
					// The loaded class is discarded and any failure is swallowed, so this lookup
					// never changes the printed trace and never makes the method throw.
					tccl.loadClass("dramevel.exception.IBaseException");
				}
			}
			catch (Exception)
			{
			}
			StringWriter stackTrace = new StringWriter();
			PrintWriter printWriter = new PrintWriter(stackTrace);
			throwable.printStackTrace(printWriter);
			return stackTrace.ToString();
		}

		/// <summary>
		/// Get a formatted stacktrace of <code>Throwable</code>-<code>String</code>.
		/// 
		/// <p>The format of the resulting <code>String</code> will contain
		/// <ul>
		/// <li>A optional first line
		/// <li>The lines up to the last one which contains the provided <code>packageString</code> string
		/// </ul></p>
		/// </summary>
		/// <param name="throwable"> the <code>Throwable</code>-object to convert into an <code>String</code> </param>
		/// <param name="firstLine"> <code>String</code> which will be shown in the first line or may be <code>null</code> if no custom information shall be shown </param>
		/// <param name="packageString"> <code>String</code> which will be used to determine whether lines of the stacktrace will be shown, e.g., "dramevel" </param>
		/// <returns> the stacktrace as formatted <code>String</code> </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getStackTraceFormatted(Exception throwable, string firstLine, string packageString)
		{
			string fullStacktrace = getStackTrace(throwable);
			StringTokenizer tokenizer = new StringTokenizer(fullStacktrace, "\n");
			// An empty trace has no tokens, and it is returned as it is so that the first-line
			// replacement below never indexes an empty array.
			int linesCount = tokenizer.countTokens();
			if (linesCount == 0)
			{
				return fullStacktrace;
			}
			string[] stackTraceLines = new string[linesCount];
			for (int i = 0; i < linesCount; i++)
			{
				stackTraceLines[i] = tokenizer.nextToken();
			}
			if (firstLine != null)
			{
				// The custom first line replaces the original first line, which normally holds the
				// exception class and message; it is not added above it.
				stackTraceLines[0] = firstLine;
			}
			if (linesCount > 1)
			{
				// This walks upward from the bottom and drops trailing frames until a line
				// containing packageString is found. Example: in 6 lines where only line 3
				// matches, lines 4 and 5 become null and lines 0 to 3 are kept. Index 0 is never
				// tested, so the first line always survives.
				for (int i = (linesCount - 1); i > 0; i--)
				{
					string line = stackTraceLines[i];
					if (line == null)
					{
						continue;
					}
					else
					{
						// packageString must not be null once there are at least two lines,
						// because IndexOf would throw.
						if (line.IndexOf(packageString, StringComparison.Ordinal) == -1)
						{
							stackTraceLines[i] = null;
							continue;
						}
						else
						{
							break;
						}
					}
				}
			}
			string result = "";
			for (int i = 0; i < linesCount; i++)
			{
				string line = stackTraceLines[i];
				if (line == null)
				{
					// Stop at the first null; only a trailing block was cleared above, so no kept
					// line follows it. Each kept line ends with "\n", including the last one.
					break;
				}
				result = result + line + "\n";
			}
			return result;
		}

		/// <summary>
		/// Attempts to return the cause of the supplied <code>Throwable</code>
		/// 
		/// If <code>Throwable</code> is an instance of INestableException (BI) or IBaseException (J2EE Engine) it does
		/// "get"<code>Cause</code>. The latter is looked up by reflection, since the package dramevel.exception may not be available.
		/// </summary>
		/// <param name="throwable"> the <code>Throwable</code> to get cause from, may be <code>null</code> </param>
		/// <returns> the cause if the supplied throwable was instance of one of these types, <code>null</code> otherwise </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Exception getCause(Exception throwable)
		{
			if (throwable == null)
			{
				return null;
			}

			Exception cause = null;

			// Only INestableException and, further down, IBaseException are asked for a cause. For
			// any other type this returns null, even when the standard getCause would return a
			// value.
			if (throwable is INestableException)
			{
				INestableException exceptionOBj = (INestableException)throwable;
				cause = exceptionOBj.getCause();
			}
			else
			{
				ClassLoader tccl = Object.instancehelper_getClass(throwable).getClassLoader();
				if (tccl != null)
				{
					try
					{
						Class cls = null;
						if (tccl != null)
						{
							// IBaseException is looked up by name through the throwable's class
							// loader, so this code has no compile-time dependency on that package.
							// If loading or invoking fails, the exception is swallowed and the
							// result is null.
							cls = tccl.loadClass("dramevel.exception.IBaseException");
						}
						Class oClass = Object.instancehelper_getClass(throwable);
						if ((cls != null) && (cls.isAssignableFrom(oClass)))
						{
							Method ztMethod = oClass.getMethod("getCause", new Class[0]);
							cause = (Exception) ztMethod.invoke(throwable, new object[0]);
						}
					} // try
					catch (Exception)
					{
					}
				} // if (tccl != null)
			}
			return cause;
		}

		/// <summary>
		/// Follows the causes of the <code>Throwable</code>-object down to the innermost one.
		/// </summary>
		/// <param name="throwable"> the <code>Throwable</code>-object to start on, may be <code>null</code> </param>
		/// <returns> the innermost cause, the throwable itself if it has no cause, <code>null</code> if throwable is <code>null</code> </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Exception getRootCause(Exception throwable)
		{
			if (throwable == null)
			{
				return null;
			}
			Exception cause = getCause(throwable);
			if (cause == null)
			{
				return throwable;
			}
			// The recursion ends only when getCause returns null. A cycle in the cause chain
			// therefore never ends and overflows the stack.
			return getRootCause(cause);
		}

		public static string getHtmlDocumentStart()
		{
			string ret = "<html><head><title>Exception in BI runtime</title></head><body><b>Exception in BI runtime</b><br/><br/>";
			return ret;
		}

		/// <summary>
		/// Converts the <code>Throwable</code>-object into an HTML snippet
		/// </summary>
		/// <param name="throwable"> the <code>Throwable</code>-object to be converted, <code>null</code> throwable may be passed
		/// </param>
		/// <returns> An HTML snippet </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string convertToHtmlFragment(Exception throwable)
		{
			BiStringBuilder outX = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ExceptionUtils).TypeHandle), 13);
			Exception rootCause = getRootCause(throwable);
			string logId = null;
			if (throwable is BIBaseRuntimeException)
			{
				BIBaseRuntimeException baseException = (BIBaseRuntimeException)throwable;
				logId = baseException.getLogId();
			}
			if (logId == null && rootCause is BIBaseRuntimeException)
			{
				BIBaseRuntimeException rootException = (BIBaseRuntimeException)rootCause;
				logId = rootException.getLogId();
			}
			if (logId != null)
			{
				outX.append("<p><b>Log ID: </b>");
				// Every value taken from an exception is HTML-encoded before it is embedded,
				// because messages and traces can contain markup.
				outX.append(XSSBaseEncoder.encodeHtml(logId));
				outX.append("</p>");
			}

			// Unlike the text version, this one accepts a null throwable: the root cause is then
			// null as well, and only an empty fragment is produced.
			if (rootCause != null && rootCause != throwable)
			{
				outX.append("<p><b>Initial cause</b><br/><b>Message: </b><br/><pre>");
				outX.append(XSSBaseEncoder.encodeHtml(getMessage(rootCause)));
				outX.append("</pre><br/><b>Stack trace: </b><pre>");
				outX.append(XSSBaseEncoder.encodeHtml(getStackTrace(rootCause)));
				outX.append("</pre></p><hr/>");
			}

			if (throwable != null)
			{
				outX.append("<p><b>Message: </b><br/><pre>");
				outX.append(XSSBaseEncoder.encodeHtml(getMessage(throwable)));
				outX.append("</pre><br/><b>Stack trace: </b><pre>");
				outX.append(XSSBaseEncoder.encodeHtml(getStackTrace(throwable)));
				outX.append("</pre></p>");
			}
			string result = outX.resolveAndRelease();
			return result;
		}

		public static string getHtmlDocumentEnd()
		{
			string ret = "</body></html>";
			return ret;
		}

		/// <summary>
		/// Retrieves the message for this <code>Throwable</code>
		/// 
		/// Return value cannot be null. If the the message is not available, default message will be return.
		/// </summary>
		/// <param name="throwable">
		///          the <code>Throwable</code> to retrieve message from </param>
		/// <returns> the detail message string, or a default message if the <code>Throwable</code> has no detail message,
		///         <code>null</code> will not be returned</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getMessage(Exception throwable)
		{
			// This overload throws on a null throwable. Callers here pass only non-null values;
			// use the Locale overload when null is possible.
			string message = throwable.getMessage();

			if (message == null)
			{
				return "No message was provided.";
			}
			else
			{
				return message;
			}
		}

		/// <summary>
		/// Iterates through the causes of throwable until an instance of <code>BIBaseRuntimeException</code> is found and returns it
		/// </summary>
		/// <param name="throwable"> the <code>Throwable</code> to start iteration on </param>
		/// <returns> the nested instance of <code>BIBaseRuntimeException</code>, <code>null</code> if none is found
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BIBaseRuntimeException getNestedBIBaseRuntineException(Exception throwable)
		{
			if (throwable == null)
			{
				return null;
			}
			if (throwable is BIBaseRuntimeException)
			{
				BIBaseRuntimeException result = (BIBaseRuntimeException)throwable;
				return result;
			}
			Exception cause = getCause(throwable);
			if (cause == null)
			{
				return null;
			}
			return getNestedBIBaseRuntineException(cause);
		}

		/// <summary>
		/// Utility class, no instantiation
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ExceptionUtils()
		{
		}

		/// <summary>
		/// Retrieves the "localized" message for this <code>Throwable</code> for the locale specified
		/// 
		/// If the throwable instance is supported by exception package, localized(translated) error message is retrieved otherwise default message is return.
		/// </summary>
		/// <param name="throwable">
		///          the <code>Throwable</code> to retrieve message from, may be <code>null</code> </param>
		/// <param name="locale">
		///          the <code>locale</code> for which the exception will be localized, English if <code>null</code> </param>
		/// <returns> the localized message, or the detail message if no localized message is supported,
		///         <code>null</code> if throwable is <code>null</code></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getMessage(Exception throwable, Locale locale)
		{
			if (throwable == null)
			{
				return null;
			}

			Locale loc = locale;
			if (loc == null)
			{
				loc = Locale.ENGLISH;
			}

			string message;
			if (throwable is BIBaseRuntimeException)
			{
				BIBaseRuntimeException ex = (BIBaseRuntimeException)throwable;
				message = ex.getLocalizedMessage(loc);
			}
			else
			{
				ClassLoader tccl = Object.instancehelper_getClass(throwable).getClassLoader();
				try
				{
					// No null check is made on tccl, so for a class from the bootstrap loader this
					// throws. The catch below then falls back to the plain message, the same
					// result as the non-IBaseException path.
					Class cls = tccl.loadClass("dramevel.exception.IBaseException");
					Class oClass = Object.instancehelper_getClass(throwable);

					if ((cls != null) && (cls.isAssignableFrom(oClass)))
					{
						Method method = oClass.getMethod("getLocalizedMessage", new Class[] { ikvm.runtime.Util.getClassFromTypeHandle(typeof(Locale).TypeHandle) });
						// The reflected getLocalizedMessage(Locale) is expected to return a
						// string; a different return type ends in the catch, which uses the plain
						// message.
						message = (string) method.invoke(throwable, new object[] { loc });
					}
					else
					{
						message = throwable.getMessage();
					}
				}
				catch (Exception)
				{
					message = throwable.getMessage();
				}
			}
			return message;
		}

		/// <summary>
		/// Splits a stack trace into multiple lines, depending on the lineLength
		/// Used for logging, where each line must not exceed a maximum length.
		/// </summary>
		/// <param name="throwable"> the <code>Throwable</code>-object to get the stack trace from </param>
		/// <param name="lineLength"> the maximum line length of each split line </param>
		/// <param name="firstLine"> <code>String</code> which will be shown in the first line or may be <code>null</code> if no custom information shall be shown </param>
		/// <param name="packageString"> <code>String</code> which will be used to determine whether lines of the stacktrace will be shown, e.g., "dramevel" </param>
		/// <returns> all lines of the stacktrace as an array </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string[] splitStackTrace(Exception throwable, int lineLength, string firstLine, string packageString)
		{
			string stackTrace;
			if (packageString == null)
			{
				stackTrace = getStackTrace(throwable);
			}
			else
			{
				stackTrace = getStackTraceFormatted(throwable, firstLine, packageString);
			}

			if (stackTrace == null)
			{
				return StringUtils.EMPTY_STRING_ARRAY;
			}
			// Tabs are removed and CRLF line ends are normalized before splitting, so the length
			// limit counts only visible characters and no "\r" stays at the end of a line.
			stackTrace = StringUtils.replaceInString(stackTrace, "\t", "");
			stackTrace = StringUtils.replaceInString(stackTrace, "\r\n", "\n");

			StringTokenizer tokenizerTemp = new StringTokenizer(stackTrace, "\n");

			int numberLines = tokenizerTemp.countTokens();

			List stackTraceFormattedTemp = new ArrayList();
			for (int i = 0; i < numberLines; i++)
			{
				string aktLine = tokenizerTemp.nextToken();

				// Every trace line is cut into pieces of at most lineLength characters, and the
				// pieces keep the original order. A null result from split adds nothing for that
				// line.
				string[] result = StringUtils.split(aktLine, lineLength);
				if (result != null)
				{
					foreach (string line in result)
					{
						stackTraceFormattedTemp.add(line);
					}
				}
			}

			string[] stackTraceFormatted = new string[stackTraceFormattedTemp.size()];
			stackTraceFormatted = (string[]) stackTraceFormattedTemp.toArray(stackTraceFormatted);
			return stackTraceFormatted;
		}

		/// <summary>
		/// Returns a <code>String</code>-representation as an HTML document embedding the <code>Throwable</code>
		/// </summary>
		/// <param name="throwable"> the <code>Throwable</code>-object to be converted, <code>null</code> throwable may be passed </param>
		/// <returns> a <code>String</code>-representation as an HTML document embedding the <code>Throwable</code> </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string convertToHtmlDocument(Exception throwable)
		{
			string str = StringUtils.concatenate(getHtmlDocumentStart(), convertToHtmlFragment(throwable), getHtmlDocumentEnd());
			return str;
		}

		/// <summary>
		/// Retrieves the LogId of the throwable, of its direct cause or of its root cause, whichever is first an instance of <code>BIBaseRuntimeException</code> with a LogId.
		/// </summary>
		/// <param name="throwable">
		///          the <code>Throwable</code> to get the LogId from </param>
		/// <returns> the LogId if available, <code>null</code> otherwise </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getLogId(Exception throwable)
		{
			if (throwable == null)
			{
				return null;
			}
			string logId = null;
			if (throwable is BIBaseRuntimeException)
			{
				BIBaseRuntimeException baseException = (BIBaseRuntimeException)throwable;
				logId = baseException.getLogId();
			}
			// The direct cause is checked through the standard getCause, before the root cause.
			// The root cause is found through the INestable/IBaseException chain, which can
			// differ.
			if ((logId == null) && (throwable.getCause() != null) && (throwable.getCause() is BIBaseRuntimeException))
			{
				BIBaseRuntimeException causeException = (BIBaseRuntimeException) throwable.getCause();
				logId = causeException.getLogId();
			}
			if (logId == null)
			{
				// still no LogId found, use the root cause
				Exception rootCause = getRootCause(throwable);
				if (rootCause is BIBaseRuntimeException)
				{
					BIBaseRuntimeException rootException = (BIBaseRuntimeException)rootCause;
					logId = rootException.getLogId();
				}
			}

			return logId;
		}

		/// <summary>
		/// Iterates through the causes of throwable until an instance of <code>BIBaseRuntimeException</code> is found and returns it
		/// </summary>
		/// <param name="throwable"> the <code>Throwable</code> to start iteration on </param>
		/// <returns> the nested instance of <code>BIBaseRuntimeException</code>, or a new BIBaseRuntimeException wrapping
		///        the throwable if none is found
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BIBaseRuntimeException convertToBIBaseRuntimeException(Exception throwable)
		{
			if (throwable == null)
			{
				return null;
			}
			BIBaseRuntimeException result = getNestedBIBaseRuntineException(throwable);
			if (result == null)
			{
				// Called before the wrapper is constructed.
				BIBaseRuntimeException.ne();
				result = new BIBaseRuntimeException(throwable);
			}
			return result;
		}

	}

}
