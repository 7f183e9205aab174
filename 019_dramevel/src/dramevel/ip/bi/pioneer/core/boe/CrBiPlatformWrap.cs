/*
 * Wraps one BI Platform web service instance, which is created once in the constructor from a
 * session and a service URL and then shared by every call. Through it the class forwards queries,
 * repository edits, cuid generation and file transfers. Each wrapper method writes a call line to
 * the log and times the call under an optional profiling entry. On failure it logs the exception
 * and rethrows it, except GetMyFavoriteFolder, which logs a warning and returns null. Downloads
 * run StartSingleDownload, then DownloadFile, then FinishDownload with the same id; uploads run
 * StartUpload, then UploadFile, then FinishSingleUpload with the returned upload id.
 */
using System;
using BusinessObjects.DSWS.BIPlatform;
using BusinessObjects.DSWS.BIPlatform.Desktop;
using BusinessObjects.DSWS.Session;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Interfaces.Profiling;

namespace dramevel.ip.bi.pioneer.core.boe
{
	public class CrBiPlatformWrap
	{
		/// <summary>
		/// Prefix of the log line written before a platform call; some methods repeat its text
		/// inline rather than use this constant.
		/// </summary>
		private const string LogPrefix = "###BIPcall: ";

		/// <summary>
		/// Configured page size meaning the server's own page size is kept, in which case Get
		/// leaves the caller's options untouched.
		/// </summary>
		private const int PageSizeServerDefault = -1;

		/// <summary>
		/// Remote service proxy, assigned only in the constructor and used by every method.
		/// </summary>
		private readonly global::BusinessObjects.DSWS.BIPlatform.BIPlatform _platformService;

		/// <summary>
		/// Obtains the service instance for the given session and URL, logging the call at verbose
		/// level and timing it.
		/// </summary>
		public CrBiPlatformWrap(Session session, string serviceUrl)
		{
			CoLogger.Write("###BIPcall:  BIPlatform.GetInstance " + serviceUrl + " ", CoLogger.Severity.Verbose);

			string profilingKey = "BIPlatform.GetInstance(iSession, " + serviceUrl + ")";
			// When there is no application or profiling service, the ?. chain yields null; using
			// accepts null and skips Dispose, so the call still runs, just without profiling.
			using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " CrBiPlatformWrap CTor", profilingKey))
			{
				_platformService = global::BusinessObjects.DSWS.BIPlatform.BIPlatform.GetInstance(session, serviceUrl);
			}
		}

		/// <summary>
		/// Runs a query, first applying the configured page size. Example: with BOEPageSize 500 and
		/// options null, a new GetOptions with PageSize 500 and PageSizeSpecified true is sent;
		/// with -1, the caller's options go out unchanged, even if null.
		/// </summary>
		public ResponseHolder Get(string query, GetOptions options)
		{
			CoLogger.Write(string.Format("Timeout value of DSWS connection: {0}", _platformService.Connection.TimeOut));
			CoLogger.Write($"{LogPrefix}BIPlatform.Get with query parameter {query}, {options} ");
			try
			{
				var config = new BoeConfiguration();
				if (config.BOEPageSize.Value != PageSizeServerDefault)
				{
					if (options == null)
					{
						// Options are created only when a page size has to be sent, because there
						// is nowhere else to carry it.
						options = new GetOptions();
					}

					options.PageSize = config.BOEPageSize.Value;
					// The Specified flag tells the XML serializer to emit PageSize; without it,
					// the value is left out of the request.
					options.PageSizeSpecified = true;
					CoLogger.Write($"Setting BOE page size to {options.PageSize}");
				}

				string pageSize = config.BOEPageSize == null ? "NULL" : config.BOEPageSize.Value.ToString();
				string getOptions = options == null ? "NULL" : $"PageSize: {pageSize}, PageSizeSpecified: true";
				string profilingKey = $"BIPlatform.Get({query}" + string.Format($", GetOptions: {getOptions}");

				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " Get", profilingKey))
				{
					return _platformService.Get(query, options);
				}
			}
			catch (Exception e)
			{
				// The exception is logged and rethrown with a bare throw, so the caller still gets
				// it with its original stack trace.
				CoLogger.Write("Get resulted in exception!", e, CoLogger.Severity.Error);
				throw;
			}
		}

		/// <summary>
		/// Gets all personal categories of the calling user
		/// </summary>
		/// <returns>InfoObjects</returns>
		public InfoObjects GetMyPersonalCategory()
		{
			CoLogger.Write($"{LogPrefix}BIPlatform.GetMyPersonalCategory(null)");
			try
			{
				string profilingKey = "BIPlatform.GetMyPersonalCategory(null)";
				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " GetMyPersonalCategory", profilingKey))
				{
					return _platformService.GetMyPersonalCategory(null);
				}
			}
			catch (Exception ex)
			{
				CoLogger.Write("GetMyPersonalCategory resulted in exception!", ex, CoLogger.Severity.Error);
				throw;
			}
		}

		/// <summary>
		/// Gets all favorites of the calling user
		/// </summary>
		/// <returns>InfoObjects</returns>
		public InfoObjects GetMyFavoriteFolder()
		{
			CoLogger.Write($"{LogPrefix}BIPlatform.GetMyFavoritesFolder(null)");
			// resp stays null if the call throws, and that null is what the method then returns.
			InfoObjects resp = null;
			try
			{
				string profilingKey = "BIPlatform.GetMyFavoritesFolder(null)";
				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " GetMyFavoritesFolder", profilingKey))
				{
					resp = _platformService.GetMyFavoritesFolder(null);
				}

			}
			catch (Exception ex)
			{
				// Unlike the other methods, a failure here is logged as a warning and swallowed,
				// so callers must handle a null result instead of an exception.
				CoLogger.Write("GetMyFavoritesFolder resulted in exception!", ex, CoLogger.Severity.Warning);
			}

			return resp;
		}

		/// <summary>
		/// Start the download
		/// </summary>
		/// <param name="cuid">File's cuid.</param>
		/// <returns>returns a string that contains the download ID required for DownloadFile() method.</returns>
		public string StartSingleDownload(string cuid)
		{
			try
			{
				string profilingKey = "BIPlatform.StartSingleDownload(" + cuid + ", 0, null)";
				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " StartSingleDownload", profilingKey))
				{
					CoLogger.Write("###BIPcall: BIPlatform.StartSingleDownload(" + cuid + ", 0, null)");
					// Fixed arguments 0 and null follow the cuid; the returned id is the one
					// DownloadFile and FinishDownload expect.
					return _platformService.StartSingleDownload(cuid, 0, null);
				}

			}
			catch (Exception e)
			{
				CoLogger.Write("StartSingleDownload resulted in exception!", e, CoLogger.Severity.Error);
				throw;
			}
		}

		/// <summary>
		/// Downloads specified the file from the server.
		/// </summary>
		/// <param name="downloadId">The download ID returned by the StartSingleDownload() method.</param>
		/// <param name="nextReferencePosition">References to the first file data element to download.
		/// Reference is a position in the bytes stream of the file to be downloaded.</param>
		/// <returns>The download status</returns>
		public DownloadStatus DownloadFile(string downloadId, long? nextReferencePosition)
		{
			// Null arguments are written as the text null, so the log line can be built for any
			// input.
			CoLogger.Write("###BIPcall: BIPlatform.DownloadFile(" + (downloadId ?? "null") + ", " + (nextReferencePosition.HasValue ? nextReferencePosition.ToString() : "null") + ")");
			try
			{
				string nrp = !nextReferencePosition.HasValue ? "null" : nextReferencePosition.ToString();
				string profilingKey = "BIPlatform.DownloadFile(" + downloadId + ", " + nrp + ")";
				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " DownloadFile", profilingKey))
				{
					// nextReferencePosition is passed through unchanged, null included.
					return _platformService.DownloadFile(downloadId, nextReferencePosition);
				}

			}
			catch (Exception e)
			{
				CoLogger.Write("DownloadFile resulted in exception!", e, CoLogger.Severity.Error);
				throw;
			}
		}

		/// <summary>
		/// Finish the download - to close the file on the server.
		/// </summary>
		/// <param name="downloadId">The download ID returned by the StartSingleDownload() method.</param>
		public void FinishDownload(string downloadId)
		{
			CoLogger.Write("###BIPcall: BIPlatform.FinishDownload(" + (downloadId ?? "null") + ")");
			try
			{
				string profilingKey = "BIPlatform.FinishDownload(" + (downloadId ?? "null") + ")";
				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " FinishDownload", profilingKey))
				{
					// Belongs after the last DownloadFile for this id, ending the sequence that
					// StartSingleDownload began.
					_platformService.FinishDownload(downloadId);
				}

			}
			catch (Exception e)
			{
				CoLogger.Write("FinishDownload resulted in exception!", e, CoLogger.Severity.Error);
				throw;
			}
		}

		/// <summary>
		/// Uploads file stream to the server.
		/// </summary>
		/// <param name="uploadId">The upload Id.</param>
		/// <param name="checkSumInfo">The data check sum info.</param>
		/// <param name="buff">The byte array of the data to be uploaded.</param>
		/// <returns>The upload status.</returns>
		public UploadStatus UploadFile(string uploadId, CheckSumInfo checkSumInfo, byte[] buff)
		{
			// Only the upload id is logged; the checksum and the byte buffer are named but their
			// values are not written.
			CoLogger.Write("###BIPcall: BIPlatform.UploadFile(" + (uploadId ?? "null") + ", checkSumInfo, buff");
			try
			{
				string uId = uploadId ?? "null";
				// The checksum enters the profiling key through its ToString text, while the
				// buffer appears only as a placeholder word.
				string cSum = checkSumInfo == null ? "null" : checkSumInfo.ToString();
				string profilingKey = "BIPlatform.UploadFile(" + uId + ", checkSumInfo:" + cSum + ", byteData)";

				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " UploadFile", profilingKey))
				{
					// uploadId comes from StartUpload, and FinishSingleUpload later ends the
					// upload with the same id.
					return _platformService.UploadFile(uploadId, checkSumInfo, buff);
				}
			}
			catch (Exception e)
			{
				CoLogger.Write("UploadFile resulted in exception!", e, CoLogger.Severity.Error);
				throw;
			}
		}

		/// <summary>
		/// Starts BI Platform upload.
		/// </summary>
		/// <returns>The upload ID.</returns>
		public string StartUpload()
		{
			CoLogger.Write("###BIPcall: BIPlatform.StartUpload()");
			try
			{
				string profilingKey = "BIPlatform.StartUpload()";
				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " StartUpload", profilingKey))
				{
					// The returned id is the handle to pass to UploadFile and FinishSingleUpload.
					return _platformService.StartUpload();
				}
			}
			catch (Exception e)
			{
				CoLogger.Write("StartUpload resulted in exception!", e, CoLogger.Severity.Error);
				throw;
			}
		}


		/// <summary>
		/// Completes an upload begun by StartUpload, storing it under the given name and cuid;
		/// fixed arguments 0 and null follow, as in StartSingleDownload.
		/// </summary>
		public UploadStatus FinishSingleUpload(string uploadId, string infoObjectName, string infoObjectCuid)
		{
			try
			{
				string profilingKey = "BIPlatform.FinishSingleUpload(" + (uploadId ?? "null") + ", " + (infoObjectName ?? "null") + ", " + (infoObjectCuid ?? "null") + ", 0, null)";
				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " FinishSingleUpload", profilingKey))
				{
					CoLogger.Write("###BIPcall: BIPlatform.FinishSingleUpload(" + (uploadId ?? "null") + ", " + (infoObjectName ?? "null") + ", " + (infoObjectCuid ?? "null") + ", 0, null)");
					return _platformService.FinishSingleUpload(uploadId, infoObjectName, infoObjectCuid, 0, null);
				}
			}
			catch (Exception e)
			{
				CoLogger.Write("FinishSingleUpload resulted in exception!", e, CoLogger.Severity.Error);
				throw;
			}
		}

		/// <summary>
		/// Deletes InfoObjects specified.
		/// </summary>
		/// <param name="objects">The InfoObjects to delete.</param>
		public void Delete(InfoObjects objects)
		{
			CoLogger.Write("###BIPcall: BIPlatform.Delete(<TODO>)");
			try
			{
				// Only whether objects is null goes into the profiling key, not its contents.
				string objParam = objects == null ? "NULL" : "iObjects";
				string profilingKey = "BIPlatform.Delete(" + objParam + ")";
				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " Delete", profilingKey))
				{
					_platformService.Delete(objects);
				}
			}
			catch (Exception e)
			{
				CoLogger.Write("Delete resulted in exception!", e, CoLogger.Severity.Error);
				throw;
			}
		}

		/// <summary>
		/// Propagates updated InfoObject.
		/// </summary>
		/// <param name="objects">InfoObjects containing updates.</param>
		public void Update(InfoObjects objects)
		{
			CoLogger.Write("###BIPcall: BIPlatform.Update(TODO)");
			try
			{
				// As in Delete, the key records only whether objects is null.
				string objParam = objects == null ? "NULL" : "iObjects";
				string profilingKey = "BIPlatform.Update(" + objParam + ")";
				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " Update", profilingKey))
				{
					_platformService.Update(objects);
				}
			}
			catch (Exception e)
			{
				CoLogger.Write("Update resulted in exception!", e, CoLogger.Severity.Error);
				throw;
			}
		}


		/// <summary>
		/// Generates a valid BI Platform repository object identifier (cuid).
		/// </summary>
		/// <returns>the cuid</returns>
		public string GenerateCuid()
		{
			CoLogger.Write("###BIPcall: BIPlatform.GenerateCuid()");
			string[] cuids;
			try
			{
				// Interpolating the constant 1 gives the key text BIPlatform.GenerateCuids(1),
				// which matches the count requested below.
				string profilingKey = $"BIPlatform.GenerateCuids({1})";
				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " GenerateCuids", profilingKey))
				{
					// Asks the platform for a batch of exactly one cuid.
					cuids = _platformService.GenerateCuids(1);
				}
			}
			catch (Exception e)
			{
				CoLogger.Write("GenerateCuid resulted in exception!", e, CoLogger.Severity.Error);
				throw;
			}

			// The single cuid is taken from index 0; this read sits outside the try and its
			// logging catch.
			return cuids[0];
		}

		/// <summary>
		/// Creates new InfoObjects on the Inforobject storage
		/// </summary>
		/// <param name="infoObjects">The InfoObjects that have the 'id' elements assigned</param>
		public void Create(InfoObjects infoObjects)
		{
			CoLogger.Write("###BIPcall: BIPlatform.Create(TODO)");
			try
			{
				// As in Delete, the key notes only whether infoObjects is null; the second
				// argument to Create is always null.
				string objParam = infoObjects == null ? "NULL" : "iInfoObjects";
				string profilingKey = "BIPlatform.Create(" + objParam + ", null)";
				using (var profilingEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.NetCpuTime, " Create", profilingKey))
				{
					_platformService.Create(infoObjects, null);
				}
			}
			catch (global::BusinessObjects.DSWS.DSWSException ex)
			{
				// DSWSException is caught before Exception, because a catch for a base type must
				// follow catches for its subclasses; this branch also logs the server's cause
				// message.
				CoLogger.Write("Create resulted in exception! ", ex, CoLogger.Severity.Error);
				CoLogger.Write("Cause: " + ex.CauseMessage, CoLogger.Severity.Error);
				throw;
			}
			catch (Exception e)
			{
				// Any other failure is logged without a cause line and rethrown.
				CoLogger.Write("Create resulted in exception! ", e, CoLogger.Severity.Error);
				throw;
			}
		}
	}
}
