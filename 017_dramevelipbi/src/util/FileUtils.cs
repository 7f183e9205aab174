/*
 * Provides static file helpers on top of java.io: recursive deletion of folder trees, copying or
 * moving folder trees with an optional extension filter, reading and writing bytes, strings and
 * properties files, normalising path strings to forward slashes, and matching file names by
 * suffix. The public copyFolder and moveFolder overloads all go through the private copyFolder.
 * That method recurses per directory and, when removing, hands the source to deleteFolder or
 * deleteFile. The temp helpers build paths under a "bex" folder in the JVM temp directory. No
 * state is shared between calls, and the private constructor leaves only the static members
 * usable.
 */
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.util
{
	public class FileUtils : global::java.lang.Object
	{
		/// <summary>
		/// Forward slash is the separator in the paths that canonicalizeFileName returns.
		/// </summary>
		public const char FILE_SEPARATOR = '/';

		public const string FILE_SEPARATOR_STRING = "/";

		public const string PARENT_DIRECTORY = "..";

		private const char WINDOWS_FILE_SEPARATOR = '\\';

		/// <summary>
		/// Deletes only a path that exists, is readable, is a regular file and is writable.
		/// Anything else is left in place without an error, and the result of delete is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void deleteFile(string iFilePath)
		{
			global::java.io.File file = new global::java.io.File(iFilePath);
			if (file.exists() && file.canRead())
			{
				if (file.isFile())
				{
					if (file.canWrite())
					{
						file.delete();
					}
				}
			}
		}

		/// <summary>
		/// Removes a directory tree depth-first: readable subdirectories recurse, readable files go
		/// through deleteFile, and then the directory itself is deleted. Any child left behind
		/// keeps the directory non-empty, so its final delete fails silently. A path that names a
		/// regular file is not touched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void deleteFolder(string iFilePath)
		{
			global::java.io.File file = new global::java.io.File(iFilePath);
			if (file.exists() && file.canRead())
			{
				if (file.isDirectory())
				{
					global::java.io.File[] children = file.listFiles();
					foreach (global::java.io.File child in children)
					{
						if (child.exists() && child.canRead())
						{
							if (child.isDirectory())
							{
								deleteFolder(child.getAbsolutePath());
							}
							else if (child.isFile())
							{
								deleteFile(child.getAbsolutePath());
							}
						}
					}
					// The delete runs after the loop because java.io.File.delete only removes a
					// directory once it is empty.
					file.delete();
				}
			}
		}

		/// <summary>
		/// Mirrors the source tree under the target, recursing per entry. A file is copied when
		/// iFileExtension is empty or when its canonical path ends with it, case-sensitively:
		/// ".xml" matches "b.xml" but not "b.XML". Target directories are created even when no file
		/// in them matches. With iRemove set, each copied file is deleted after its copy, which
		/// turns the copy into a move.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void copyFolder(global::java.io.File iSourceLocation, global::java.io.File iTargetLocation, string iFileExtension, bool iRemove)
		{
			if (iSourceLocation.isDirectory())
			{
				// mkdirs also creates missing parents, so the target may sit several levels below
				// an existing folder.
				if (!iTargetLocation.exists())
				{
					iTargetLocation.mkdirs();
				}
				string[] children = iSourceLocation.list();
				foreach (string iName in children)
				{
					copyFolder(new global::java.io.File(iSourceLocation, iName), new global::java.io.File(iTargetLocation, iName), iFileExtension, iRemove);
				}
				// Runs after all children are handled. deleteFolder applies no extension filter,
				// so it removes the whole remaining source directory.
				if (iRemove)
				{
					deleteFolder(iSourceLocation.getAbsolutePath());
				}
			}
			else if (global::java.lang.String.instancehelper_length(iFileExtension) == 0 || global::java.lang.String.instancehelper_endsWith(iSourceLocation.getCanonicalPath(), iFileExtension))
			{
				// Reached for a non-directory source; an empty extension string accepts every
				// file.
				global::java.io.FileInputStream fileInputStream = new global::java.io.FileInputStream(iSourceLocation);
				global::java.io.FileOutputStream fileOutputStream;
				try
				{
					fileOutputStream = new global::java.io.FileOutputStream(iTargetLocation);
				}
				catch (global::java.io.FileNotFoundException)
				{
					// Closes the already opened input before rethrowing, so a failed target open
					// leaves no open handle.
					fileInputStream.close();
					throw;
				}
				// Copies in 1024-byte chunks and stops when read returns anything not greater than
				// zero, including -1 at end of stream.
				byte[] buffer = new byte[1024];
				try
				{
					// The nested finally blocks close the input first and then the output, even
					// when a read or a write throws.
					try
					{
						int count;
						while ((count = fileInputStream.read(buffer)) > 0)
						{
							fileOutputStream.write(buffer, 0, count);
						}
					}
					finally
					{
						fileInputStream.close();
					}
				}
				finally
				{
					fileOutputStream.close();
				}
				// If the copy throws, execution never reaches this point, so the source file is
				// kept.
				if (iRemove)
				{
					deleteFile(iSourceLocation.getAbsolutePath());
				}
			}
		}

		private FileUtils()
		{
		}

		/// <summary>
		/// Opens the file as a zip stream and advances with getNextEntry until it returns null. A
		/// missing file or an I/O error is printed to standard error instead of being thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::java.util.List readZipFile(string fileName)
		{
			global::java.util.List list = new global::java.util.ArrayList();
			global::java.util.zip.ZipInputStream zipInputStream = null;
			global::java.io.FileInputStream fileInputStream = null;
			try
			{
				fileInputStream = new global::java.io.FileInputStream(fileName);
				zipInputStream = new global::java.util.zip.ZipInputStream(fileInputStream);
				for (global::java.util.zip.ZipEntry zipEntry = zipInputStream.getNextEntry(); zipEntry != null; zipEntry = zipInputStream.getNextEntry())
				{
				}
			}
			catch (global::java.io.FileNotFoundException exception)
			{
				exception.printStackTrace();
			}
			catch (global::java.io.IOException exception)
			{
				exception.printStackTrace();
			}
			finally
			{
				// Closing the zip stream also closes the file stream it wraps, so the file stream
				// is closed directly only when the wrapper was never built.
				if (zipInputStream != null)
				{
					zipInputStream.close();
				}
				else if (fileInputStream != null)
				{
					fileInputStream.close();
				}
			}
			return list;
		}

		/// <summary>
		/// Null is returned unchanged, and so is a name with no slash of either kind. A path
		/// containing ".." is resolved with getCanonicalPath only if it exists; otherwise, or on
		/// IOException, the result is the empty string. Backslashes then become '/', and one
		/// trailing and one leading slash are stripped. Example: "\data\in\" has no "..", becomes
		/// "/data/in/", then "/data/in", then "data/in".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string canonicalizeFileName(string fileName)
		{
			if (fileName == null)
			{
				return fileName;
			}
			// 47 and 92 are the character codes of '/' and '\'.
			if (global::java.lang.String.instancehelper_indexOf(fileName, 47) == -1 && global::java.lang.String.instancehelper_indexOf(fileName, 92) == -1)
			{
				return fileName;
			}
			string result = null;
			// This is a plain substring test, so a name such as "a..b/c" also takes the
			// file-system branch.
			if (global::java.lang.String.instancehelper_indexOf(fileName, PARENT_DIRECTORY) != -1)
			{
				global::java.io.File file = new global::java.io.File(fileName);
				if (file.exists())
				{
					try
					{
						result = file.getCanonicalPath();
					}
					catch (global::java.io.IOException)
					{
						result = "";
					}
				}
				else
				{
					result = "";
				}
			}
			else
			{
				result = fileName;
			}
			result = global::java.lang.String.instancehelper_replace(result, '\\', '/');
			int length = global::java.lang.String.instancehelper_length(result);
			if (length > 0)
			{
				if (global::java.lang.String.instancehelper_charAt(result, length - 1) == '/')
				{
					result = global::java.lang.String.instancehelper_substring(result, 0, length - 1);
					// Keeps length in step with the shortened string. Input "/" becomes "" with
					// length 0, and the leading-slash check is then skipped.
					length += -1;
				}
				if (length > 0 && global::java.lang.String.instancehelper_charAt(result, 0) == '/')
				{
					result = global::java.lang.String.instancehelper_substring(result, 1);
				}
			}
			return result;
		}

		/// <summary>
		/// Reads the whole file through StreamUtils.readInputStream and then closes the stream it
		/// opened.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] readFile(global::java.io.File file)
		{
			global::java.io.FileInputStream fileInputStream = new global::java.io.FileInputStream(file);
			byte[] result = global::dramevel.ip.bi.util.StreamUtils.readInputStream(fileInputStream);
			fileInputStream.close();
			return result;
		}

		/// <summary>
		/// Creates missing parent folders only when the file does not yet exist. FileOutputStream
		/// replaces any existing content, and an error on close is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void writeFile(global::java.io.File file, byte[] content)
		{
			if (!file.exists())
			{
				file.getParentFile().mkdirs();
			}
			global::java.io.FileOutputStream fileOutputStream = new global::java.io.FileOutputStream(file);
			try
			{
				fileOutputStream.write(content);
			}
			finally
			{
				try
				{
					fileOutputStream.close();
				}
				catch (global::java.io.IOException)
				{
				}
			}
		}

		/// <summary>
		/// Returns null when the file does not exist. The buffer is sized from file.length() cast
		/// to int. A bufferSize of zero or less gives BufferedInputStream its default size, and an
		/// IOException is rethrown wrapped in a RuntimeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string readStringFromFile(global::java.io.File file, int bufferSize)
		{
			if (file.exists())
			{
				byte[] buffer = new byte[(int)file.length()];
				global::java.io.BufferedInputStream bufferedInputStream = null;
				try
				{
					try
					{
						bufferedInputStream = ((bufferSize <= 0) ? new global::java.io.BufferedInputStream(new global::java.io.FileInputStream(file)) : new global::java.io.BufferedInputStream(new global::java.io.FileInputStream(file), bufferSize));
						// Issues a single read call into a buffer sized to the whole file.
						bufferedInputStream.read(buffer, 0, buffer.Length);
					}
					catch (global::java.io.IOException exception)
					{
						throw new global::java.lang.RuntimeException(exception);
					}
				}
				finally
				{
					if (bufferedInputStream != null)
					{
						bufferedInputStream.close();
					}
				}
				// Bytes are decoded as UTF-8, matching what writeStringToFile always writes.
				return global::java.lang.String.newhelper(buffer, "UTF-8");
			}
			return null;
		}

		/// <summary>
		/// Accumulates the stream in memory, bufferSize bytes per read, until read returns -1.
		/// Unlike the file methods, bufferSize is used directly as an array length, so no default
		/// applies. The caller's stream is not closed here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string readStringFromStream(global::java.io.InputStream stream, int bufferSize)
		{
			global::java.io.ByteArrayOutputStream byteArrayOutputStream = new global::java.io.ByteArrayOutputStream();
			byte[] buffer = new byte[bufferSize];
			try
			{
				try
				{
					int count;
					while ((count = stream.read(buffer, 0, buffer.Length)) != -1)
					{
						byteArrayOutputStream.write(buffer, 0, count);
					}
					byteArrayOutputStream.flush();
				}
				catch (global::java.io.IOException exception)
				{
					throw new global::java.lang.RuntimeException("Failed to read String from InputStream", exception);
				}
			}
			finally
			{
				try
				{
					byteArrayOutputStream.close();
				}
				catch (global::java.io.IOException)
				{
				}
			}
			// The single-argument String constructor decodes with the platform default charset,
			// not UTF-8.
			return global::java.lang.String.newhelper(byteArrayOutputStream.toByteArray());
		}

		/// <summary>
		/// Creates parent folders and the file, then writes the string as UTF-8 through a
		/// BufferedWriter, replacing any existing content. A bufferSize of zero or less selects the
		/// default buffer, and an IOException is rethrown wrapped in a RuntimeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void writeStringToFile(global::java.io.File targetFile, string stringToWrite, int bufferSize)
		{
			global::java.io.BufferedWriter bufferedWriter = null;
			global::java.io.FileOutputStream fileOutputStream = null;
			try
			{
				targetFile.getParentFile().mkdirs();
				targetFile.createNewFile();
				fileOutputStream = new global::java.io.FileOutputStream(targetFile);
				bufferedWriter = ((bufferSize <= 0) ? new global::java.io.BufferedWriter(new global::java.io.OutputStreamWriter(fileOutputStream, "UTF-8")) : new global::java.io.BufferedWriter(new global::java.io.OutputStreamWriter(fileOutputStream, "UTF-8"), bufferSize));
				bufferedWriter.write(stringToWrite);
				bufferedWriter.flush();
			}
			catch (global::java.io.IOException exception)
			{
				throw new global::java.lang.RuntimeException(exception);
			}
			finally
			{
				// Closing the writer also closes the stream beneath it, so the stream is closed
				// directly only when the writer was never created.
				if (bufferedWriter != null)
				{
					try
					{
						bufferedWriter.close();
					}
					catch (global::java.io.IOException)
					{
					}
				}
				else if (fileOutputStream != null)
				{
					try
					{
						fileOutputStream.close();
					}
					catch (global::java.io.IOException)
					{
					}
				}
			}
		}

		/// <summary>
		/// Returns true without copying when the target has the same lastModified and length as the
		/// source. Otherwise it recreates the target, copies the bytes in 1024-byte chunks and
		/// returns false on any failure to create folders, files or streams, or on an I/O error. A
		/// missing target reports length 0 and timestamp 0, so a source with a real timestamp is
		/// copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool copyFileBin(global::java.io.File sourceFile, global::java.io.File targetFile)
		{
			int sameTimestamp = ((targetFile.lastModified() == sourceFile.lastModified()) ? 1 : 0);
			bool copyNeeded = sameTimestamp == 0 || targetFile.length() != sourceFile.length();
			if (copyNeeded)
			{
				if (!targetFile.exists())
				{
					global::java.io.File parentFolder = targetFile.getParentFile();
					if (!parentFolder.isDirectory() && !parentFolder.mkdirs())
					{
						return false;
					}
				}
				else
				{
					// The existing target is deleted so that createNewFile and the following
					// append-mode open start from an empty file.
					targetFile.delete();
				}
				try
				{
					targetFile.createNewFile();
				}
				catch (global::java.io.IOException)
				{
					return false;
				}
				global::java.io.FileOutputStream fileOutputStream;
				try
				{
					fileOutputStream = new global::java.io.FileOutputStream(targetFile.getAbsolutePath(), true);
				}
				catch (global::java.io.FileNotFoundException)
				{
					return false;
				}
				global::java.io.FileInputStream fileInputStream;
				try
				{
					fileInputStream = new global::java.io.FileInputStream(sourceFile);
				}
				catch (global::java.io.FileNotFoundException)
				{
					try
					{
						fileOutputStream.close();
					}
					catch (global::java.io.IOException)
					{
					}
					return false;
				}
				try
				{
					byte[] buffer = new byte[1024];
					int count;
					while ((count = fileInputStream.read(buffer)) > 0)
					{
						fileOutputStream.write(buffer, 0, count);
					}
					fileInputStream.close();
					fileOutputStream.flush();
					fileOutputStream.close();
				}
				catch (global::java.io.IOException)
				{
					try
					{
						fileInputStream.close();
					}
					catch (global::java.io.IOException)
					{
					}
					try
					{
						fileOutputStream.close();
					}
					catch (global::java.io.IOException)
					{
					}
					return false;
				}
				// Copying the source timestamp lets the next call see an identical pair and skip
				// the copy.
				targetFile.setLastModified(sourceFile.lastModified());
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void deleteFileTemp(string iFileName)
		{
			// The path is the java.io.tmpdir property, then "bex", then iFileName, joined with
			// '/'; iFileName may itself contain subfolders.
			deleteFile(global::java.lang.System2.getProperty("java.io.tmpdir") + '/' + "bex" + '/' + iFileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void deleteFolderTemp(string iFileName)
		{
			deleteFolder(global::java.lang.System2.getProperty("java.io.tmpdir") + '/' + "bex" + '/' + iFileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void moveFolder(global::java.io.File sourceLocation, global::java.io.File targetLocation)
		{
			// Copies with no extension filter and removes the source as it goes.
			copyFolder(sourceLocation, targetLocation, "", true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void copyFolder(global::java.io.File sourceLocation, global::java.io.File targetLocation)
		{
			copyFolder(sourceLocation, targetLocation, "", false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void copyFolder(global::java.io.File sourceLocation, global::java.io.File targetLocation, string fileExtension)
		{
			// fileExtension is matched against the end of each file's canonical path,
			// case-sensitively.
			copyFolder(sourceLocation, targetLocation, fileExtension, false);
		}

		/// <summary>
		/// Reads the file as UTF-8 through a reader. Returns null on any IOException, including a
		/// missing file, so callers can tell failure apart from an empty Properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::java.util.Properties loadProperties(string fileName)
		{
			global::java.util.Properties properties = new global::java.util.Properties();
			global::java.io.InputStreamReader inputStreamReader = null;
			global::java.io.FileInputStream fileInputStream = null;
			try
			{
				fileInputStream = new global::java.io.FileInputStream(fileName);
				inputStreamReader = new global::java.io.InputStreamReader(fileInputStream, "UTF-8");
				properties.load(inputStreamReader);
			}
			catch (global::java.io.IOException)
			{
				return null;
			}
			finally
			{
				if (inputStreamReader != null)
				{
					inputStreamReader.close();
				}
				else if (fileInputStream != null)
				{
					fileInputStream.close();
				}
			}
			return properties;
		}

		/// <summary>
		/// Overwrites the file in UTF-8 and passes an empty comment to store. An IOException is
		/// rethrown wrapped in a RuntimeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void saveProperties(string fileName, global::java.util.Properties properties)
		{
			global::java.io.OutputStreamWriter outputStreamWriter = null;
			global::java.io.FileOutputStream fileOutputStream = null;
			try
			{
				fileOutputStream = new global::java.io.FileOutputStream(fileName);
				outputStreamWriter = new global::java.io.OutputStreamWriter(fileOutputStream, "UTF-8");
				properties.store(outputStreamWriter, "");
			}
			catch (global::java.io.IOException exception)
			{
				throw new global::java.lang.RuntimeException(exception);
			}
			finally
			{
				// Closing the writer closes the file stream too, so the stream is closed directly
				// only when the writer was never created.
				if (outputStreamWriter != null)
				{
					outputStreamWriter.close();
				}
				else if (fileOutputStream != null)
				{
					fileOutputStream.close();
				}
			}
		}

		/// <summary>
		/// Every exception is swallowed and the mkdirs result is ignored, so the folder can still
		/// be missing on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void assureFolderCreated(string iFolderName)
		{
			try
			{
				global::java.io.File file = new global::java.io.File(iFolderName);
				if (!file.exists())
				{
					file.mkdirs();
				}
			}
			catch (global::java.lang.Exception)
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::java.io.FilenameFilter getFileNameFilter(string fileType)
		{
			return new global::dramevel.ip.bi.util.FileUtils.InternalFilenameFilter(fileType);
		}

		/// <summary>
		/// Accepts a name when its last fileType.length characters equal fileType, ignoring case.
		/// No dot is required, so fileType "xml" also accepts "fooxml".
		/// </summary>
		internal sealed class InternalFilenameFilter : global::java.lang.Object, global::java.io.FilenameFilter
		{
			private readonly string fileType;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal InternalFilenameFilter(string fileType)
				: base()
			{
				this.fileType = fileType;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool accept(global::java.io.File dir, string name)
			{
				bool accepted = false;
				// The name must be strictly longer than the suffix: with ".xml", "a.XML" is
				// accepted (5 > 4, ".XML" equals ".xml" ignoring case), while ".xml" itself is
				// rejected.
				if (global::java.lang.String.instancehelper_length(name) > global::java.lang.String.instancehelper_length(fileType))
				{
					int suffixStart = global::java.lang.String.instancehelper_length(name) - global::java.lang.String.instancehelper_length(fileType);
					string suffix = global::java.lang.String.instancehelper_substring(name, suffixStart);
					accepted = global::java.lang.String.instancehelper_equalsIgnoreCase(fileType, suffix);
				}
				return accepted;
			}
		}
	}
}
