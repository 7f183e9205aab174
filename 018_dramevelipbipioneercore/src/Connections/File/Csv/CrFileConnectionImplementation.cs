using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using java.util;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.@base.application.service.connection.file;

namespace dramevel.ip.bi.pioneer.core.Connections.File.Csv
{
	/// <summary>
	/// Exposes CSV files under a root folder, or ranges of the current workbook, as resources.
	/// </summary>
	class CrFileConnectionImplementation : IResourceConnection
	{
		private CrFileCsvConnection mFileConnection;
		private readonly string mRootFolderPath;

		public CrFileConnectionImplementation(CrFileCsvConnection lFileConnection, Properties iParameters)
		{
			mFileConnection = lFileConnection;

			// The root folder comes from the PATH parameter; it is null if that entry is missing
			// or not a string.
			mRootFolderPath = ((Dictionary)iParameters).get("PATH") as String;
		}

		IResource IResourceConnection.getDefaultResource()
		{
			// Built with no path, so the result depends only on what the parameterless constructor
			// finds.
			CrFileImplementation resource = new CrFileImplementation();

			if (resource.fileNotFound)
				return null;

			return resource;
		}

		IResource IResourceConnection.getResource(String s)
		{
			// A file name is joined to the root with a backslash, so callers pass a path relative
			// to the root; in workbook mode the name is a range name and is used as is.
			CrFileImplementation resource = mFileConnection.FileCsvSystemInfo.isCurrentWorkbook
				? new CrFileImplementation(s, true)
				: new CrFileImplementation(mRootFolderPath + "\\" + s, false);

			if (resource.fileNotFound)
				return null;

			return resource;
		}

		String[] IResourceConnection.getResourceNames()
		{
			if (!mFileConnection.FileCsvSystemInfo.isCurrentWorkbook)
			{
				if (!Directory.Exists(mRootFolderPath))
					throw new DirectoryNotFoundException(String.Format("The directory with path '{0}' does not exist", mRootFolderPath));

				// Subfolders are searched too, so names can hold relative subpaths.
				String[] lFilesList = Directory.GetFiles(mRootFolderPath, "*.csv", SearchOption.AllDirectories);

				Dictionary<string, string> dictionaryJoinNames = new Dictionary<string, string>();

				foreach (string filePath in lFilesList)
				{
					// Do not display metadata and hierarchy files as a resource in External Metadata Access if it's a csv file
					if (filePath.LastIndexOf("_metadata.csv") <= 0 && filePath.LastIndexOf("_hierarchy.csv") <= 0)
					{
						// Removing the root prefix leaves the path relative to the root, which
						// getResource expects.
						string resourceName = filePath.Substring(mRootFolderPath.TrimEnd('\\').Length).TrimStart('\\');
						// Add throws on a duplicate name; each file path found is distinct, so
						// this holds.
						dictionaryJoinNames.Add(resourceName, resourceName);
					}
				}
				return dictionaryJoinNames.Keys.ToArray();
			}

			// The Excel connection is a current workbook, we get the list of its ranges
			return CrSession.Instance.ActiveApplication?.GetRangeList("SAP");
		}

		IResource IResourceConnection.getResourceWithPostfix(String s1, String s2)
		{

			//Parameter s1 is the file name, s2 is the postfix used in the file name
			// ex: if s1 = "Manufacturing_20120102" and s2 = "_metadata"
			// the result is "Manufacturing_20120102_metadata"
			String lMetadataFileName = "";
			int dot = s1.LastIndexOf(".");
			if (dot >= 0)
			{
				// Inserts the postfix before the last dot: "sales.csv" with "_metadata" gives
				// "sales_metadata.csv".
				lMetadataFileName = s1.Substring(0, dot) + s2 + s1.Substring(dot);
			}
			else
			{
				lMetadataFileName = s1 + s2;
			}

			CrFileImplementation resource = null;
			if (!mFileConnection.FileCsvSystemInfo.isCurrentWorkbook)
			{
				resource = new CrFileImplementation(mRootFolderPath + "\\" + lMetadataFileName, false);
			}
			else
			{
				// In workbook mode the name is used as is, with no folder in front.
				resource = new CrFileImplementation(lMetadataFileName, true);
			}

			if (resource.fileNotFound)
				return null;

			return resource;
		}
	}
}
