/*
 * Command-line build helper that takes delete or readonly as its first argument and then removes
 * or write-protects three generated directory trees at fixed relative paths. main logs each
 * resolved absolute path and then dispatches on the command. deleteRecursive and
 * setReadOnlyRecursive walk the trees depth-first. Any failure goes through raiseError, which
 * prints to the error stream and ends the process with status 1.
 */
using System;
using java;

namespace dramevel.ip.bi.util.build
{
	public class WebRenderersPrePostBuild : java.lang.Object
	{
		/// <summary>
		/// Deletes children before the directory itself, because a directory must be empty before
		/// File.delete succeeds; a plain file skips the loop.
		/// </summary>
		private static void deleteRecursive(java.io.File file)
		{
			if (file.isDirectory())
			{
				java.io.File[] children = file.listFiles();
				java.io.File[] files;
				int count = (files = children).Length;
				int i = 0;
				for (; i < count; i++)
				{
					java.io.File child = files[i];
					deleteRecursive(child);
				}
			}
			// A failed delete ends the whole run through raiseError, so later siblings and trees
			// are left in place.
			if (!file.delete())
			{
				raiseError(new java.lang.StringBuilder().append("Error while deleting file: ").append(file.getAbsoluteFile().getPath()).ToString());
				return;
			}
		}
		/// <summary>
		/// Prefixes the message with the class name, writes it to the error stream and exits with
		/// status 1, so callers never continue past it.
		/// </summary>
		private static void raiseError(string message)
		{
			BiConsole.err.println(new java.lang.StringBuilder().append(ikvm.runtime.Util.getClassFromTypeHandle(typeof(WebRenderersPrePostBuild).TypeHandle)).append(": ").append(message).ToString());
			java.lang.System2.exit(1);
		}
		/// <summary>
		/// Only plain files are marked read-only; directories are walked but left writable, and the
		/// first failure ends the process.
		/// </summary>
		private static void setReadOnlyRecursive(java.io.File file)
		{
			if (file.isDirectory())
			{
				java.io.File[] children = file.listFiles();
				java.io.File[] files;
				int count = (files = children).Length;
				int i = 0;
				for (; i < count; i++)
				{
					java.io.File child = files[i];
					setReadOnlyRecursive(child);
				}
			}
			else if (!file.setReadOnly())
			{
				raiseError(new java.lang.StringBuilder().append("Error marking file as read-only: ").append(file.getAbsoluteFile().getPath()).ToString());
				return;
			}
		}
		private static void writeStatus(string message)
		{
			BiConsole.@out.println(new java.lang.StringBuilder().append(ikvm.runtime.Util.getClassFromTypeHandle(typeof(WebRenderersPrePostBuild).TypeHandle)).append(": ").append(message).ToString());
		}
		public WebRenderersPrePostBuild() : base()
		{
		}
		public static void main(string[] args)
		{
			string firstArgument;
			// With no arguments the command stays null, which matches neither keyword and reaches
			// the unknown-command branch.
			if (args.Length > 0)
			{
				firstArgument = args[0];
			}
			else
			{
				firstArgument = null;
			}
			string command = firstArgument;
			// The paths are relative to the current working directory, so the resolved locations
			// depend on where the tool is started.
			java.io.File controlInterfacesDir = new java.io.File("../src/_unifiedrendering/eppar/src.api/com/sap/ip/bi/webapplications/ui/unifiedrendering/controlinterfaces");
			writeStatus(new java.lang.StringBuilder().append("controlinterfaces located at: ").append(controlInterfacesDir.getAbsoluteFile().getPath()).ToString());
			java.io.File controlsDir = new java.io.File("../src/_unifiedrendering/eppar/src.api/com/sap/ip/bi/webapplications/ui/unifiedrendering/controls");
			writeStatus(new java.lang.StringBuilder().append("controls located at: ").append(controlsDir.getAbsoluteFile().getPath()).ToString());
			java.io.File enumerationsDir = new java.io.File("../src/_unifiedrendering/eppar/src.api/com/sap/ip/bi/webapplications/ui/unifiedrendering/enumerations");
			writeStatus(new java.lang.StringBuilder().append("enumerations located at: ").append(enumerationsDir.getAbsoluteFile().getPath()).ToString());
			// Keywords compare case-insensitively, so DELETE or Delete also works; each directory
			// is handled only if it exists, so a missing tree is not an error.
			if (java.lang.String.instancehelper_equalsIgnoreCase("delete", command))
			{
				writeStatus("Deleting potential old generated files");
				if (controlInterfacesDir.exists())
				{
					deleteRecursive(controlInterfacesDir);
				}
				if (controlsDir.exists())
				{
					deleteRecursive(controlsDir);
				}
				if (enumerationsDir.exists())
				{
					deleteRecursive(enumerationsDir);
				}
			}
			else if (java.lang.String.instancehelper_equalsIgnoreCase("readonly", command))
			{
				writeStatus("Marking generated files as read-only");
				if (controlInterfacesDir.exists())
				{
					setReadOnlyRecursive(controlInterfacesDir);
				}
				if (controlsDir.exists())
				{
					setReadOnlyRecursive(controlsDir);
				}
				if (enumerationsDir.exists())
				{
					setReadOnlyRecursive(enumerationsDir);
				}
			}
			else
			{
				// Exits with status 1 here, so Done is printed only after a recognised command; a
				// null command prints as null.
				raiseError(new java.lang.StringBuilder().append("Unknown command: ").append(command).ToString());
			}
			writeStatus("Done");
		}
	}
}
