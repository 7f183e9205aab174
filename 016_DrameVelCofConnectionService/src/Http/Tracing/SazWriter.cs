namespace DrameVel.Cof.ConnectionService.Http.Tracing
{
  using System;
  using System.Collections.Concurrent;
  using System.Diagnostics;
  using System.IO;
  using System.Linq;
  using System.Net;
  using System.Runtime.CompilerServices;
  using System.Threading;
  using System.Threading.Tasks;
  using Framework.Configuration;
  using Framework.Logging;
  using Ionic.Zip;
  using Core.Logging;
  using DrameVel.Cof.Interfaces.Logging;

  /// <inheritdoc cref="IHttpTraceWriter" />
  /// <summary>
  /// Represents an HTTP session writer which supports storage to an archived stream or file (*.SAZ).
  /// </summary>
  public class SazWriter : IHttpTraceWriter
  {
    /// <summary>
    /// Entry ids start at 1 and name the raw\{id}_c.txt, _s.txt and _m.xml files of each session.
    /// </summary>
    private long _entryId = 1;
    /// <summary>
    /// Counts sessions written since the last save; Save only writes the archive when this is at
    /// least 1.
    /// </summary>
    private long _unsavedEntries;
    private readonly string _filePath;
    private bool _isActive = true;
    private readonly ZipFile _zip;
    private bool _disposed;
    private readonly AutoResetEvent _queueWaitHandle = new AutoResetEvent(false);
    private readonly AutoResetEvent _stopWaitHandler = new AutoResetEvent(false);
    private readonly ConcurrentQueue<HttpSessionTraceInfo> _sessionQueue = new ConcurrentQueue<HttpSessionTraceInfo>();
    private readonly Action<HttpSessionTraceInfo> _writeAction;

    /// <inheritdoc />
    /// <summary>
    /// Gets the current number of HTTP sessions.
    /// </summary>
    /// 
    public int Count { get; private set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="SazWriter" /> class.
    /// Invokes the <see cref="ZipFile.Save()" /> method after every session.
    /// </summary>
    /// <param name="filePath">The absolute target file path.</param>
    /// <param name="password">The optional file password.</param>
    /// <param name="isAsync">If true, sessions are first put asynchronously to an internal queue and processed in a separate thread. Otherwise, the
    /// current writer thread is used.</param>
    public SazWriter(string filePath, string password = null, bool isAsync = true)
    {
      // Blank paths are rejected before expansion, so an environment variable that expands to
      // empty is not caught here.
      if (string.IsNullOrWhiteSpace(filePath)) throw new ArgumentNullException(nameof(filePath));
      _filePath = Environment.ExpandEnvironmentVariables(filePath);

      CreateFolderIfNecessary();

      _zip = new ZipFile(_filePath) { Comment = "Analysis Office - Http Session Archive. See https://help.vendor.example/docs/analysis-office" };

      if (!string.IsNullOrEmpty(password))
      {
        // AES-256 is used only when a password is given; otherwise the archive is written
        // unencrypted.
        _zip.Encryption = EncryptionAlgorithm.WinZipAes256;
        _zip.Password = password;
      }

      // Sessions are written under the raw folder, which this entry creates in the archive.
      _zip.AddDirectoryByName("raw");
      
      if (isAsync)
      {
        // The background loop signals the stop handle when it exits, which lets Stop wait for
        // pending writes to finish.
        Task.Run(() =>
        {
          WriteFromQueue();
          _stopWaitHandler.Set();
        });

        _writeAction = AddToQueue;
      }
      else
      {
        _writeAction = WriteSingle;
      }

      TraceLog.Debug(
        FrameworkLogCategory.Default,
        $"HttpSessionTracingEnabled: {SupportConfiguration.Instance.HttpSessionTracingEnabled.Value}, " +
        $"Target HTTP Trace (SAZ) file (Async: {isAsync}) for this session: {_filePath}. " +
        $"Password protected: {!string.IsNullOrEmpty(password)}");
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="SazWriter"/> class.
    /// </summary>
    ~SazWriter()
    {
      Dispose();
    }

    /// <summary>
    /// Saves the provided session into the archive file (*.SAZ).
    /// </summary>
    /// <param name="sessionInfo">The http session info object.</param>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Write(HttpSessionTraceInfo sessionInfo)
    {
      if (sessionInfo == null)
      {
        TraceLog.Warn(FrameworkLogCategory.Default,
          "Got a null HttpSessionTraceInfo entry.");
        return;
      }

     _writeAction.Invoke(sessionInfo);
    }

    /// <inheritdoc />
    public void Write(System.Collections.Generic.IEnumerable<HttpSessionTraceInfo> sessions)
    {
      foreach (var session in sessions)
      {
        Write(session);
      }
    }

    #region IDisposable implementation

    /// <summary>
    /// Releases all resources used by the current instance.
    /// </summary>
    public void Dispose()
    {
      if (_disposed) return;
      // Dispose runs at most once; the finalizer also calls it, so it must be idempotent.
      Stop();
      _disposed = true;
    }

    /// <summary>
    /// Stops tracing and saves the archive file.
    /// </summary>
    internal void Stop()
    {
      if (!_isActive) return;
      _isActive = false;

      // An archive holding only the raw folder entry still counts as non-empty here.
      if (_zip == null || !_zip.Any()) return;

      // Wakes the queue loop so it sees _isActive as false and exits.
      _queueWaitHandle.Set();

      using (_zip)
      {
        CreateFolderIfNecessary();
        // Waits at most 5 seconds for the writer loop; after that, the save runs with whatever
        // entries are already in the archive.
        _stopWaitHandler.WaitOne(5000);
        Save();
      }
    }

    #endregion

    /// <summary>
    /// Saves the current tracing file. Internally details will only saved, if new HTTP sessions were added to the archive file.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    private void Save()
    {
      Count = _zip.Count;

      // Nothing is written to disk unless a session was added after the last save.
      if (Interlocked.Read(ref _unsavedEntries) < 1) return;

      _zip.Save();
      Interlocked.Exchange(ref _unsavedEntries, 0);
    }

    /// <summary>
    /// Adds a session to the archive file.
    /// </summary>
    /// <param name="name">The file name.</param>
    /// <param name="content">The content to be added.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void AddEntry(string name, string content)
    {
      _zip.AddEntry(name, content);
    }

    /// <summary>
    /// Adds the current session to the queue and triggers the queue wait handle to continue execution.
    /// </summary>
    /// <param name="session">The current session.</param>
    private void AddToQueue(HttpSessionTraceInfo session)
    {
      _sessionQueue.Enqueue(session);
      _queueWaitHandle.Set();
    }

    /// <summary>
    /// Adds the provided session to the session archive (*.SAZ) and continues with the next session id.
    /// Web exceptions are caught internally. Once completed, the archive is saved.
    /// </summary>
    /// <param name="session">The session object.</param>
    /// <exception cref="ObjectDisposedException">If the instance is already disposed.</exception>
    [MethodImpl(MethodImplOptions.Synchronized)]
    private void WriteSingle(HttpSessionTraceInfo session)
    {
      CheckDisposed();
      // Counted here rather than when queued, so the save after each written session sees it.
      Interlocked.Increment(ref _unsavedEntries);
      // The id is only incremented in finally, so a session that throws still uses up its id and
      // no later session reuses it.
      var id = Interlocked.Read(ref _entryId);

      try
      {
        var fileName = $@"raw\{id}";

        var requestName = fileName + "_c.txt";
        AddEntry(requestName, session.GetRequest());

        var responseName = fileName + "_s.txt";
        AddEntry(responseName, session.GetResponse());

        var metadataName = fileName + "_m.xml";
        AddEntry(metadataName, session.GetMetadata(id));
      }
      catch (WebException)
      {
      }
      finally
      {
        Interlocked.Increment(ref _entryId);
        // Saving after every session keeps the archive on disk current in case the process ends
        // without a dispose.
        Save();
      }
    }

    /// <summary>
    /// Creates output folder if it doesn't exist.
    /// </summary>
    private void CreateFolderIfNecessary()
    {
      var folder = new FileInfo(_filePath);
      if (folder.Directory != null && !folder.Directory.Exists)
        folder.Directory.Create();
    }

    /// <summary>
    /// Throws a <see cref="ObjectDisposedException"/> if the instance is disposed.
    /// </summary>
    /// <exception cref="ObjectDisposedException">If the instance is disposed.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void CheckDisposed()
    {
      if (_disposed) throw new ObjectDisposedException(GetType().FullName);
    }

    /// <summary>
    /// Starts writing sessions from the queue to the stream file.
    /// </summary>
    private void WriteFromQueue()
    {
      var errorCounter = 0;

      SetWriterThreadName();

      TraceLog.Debug(
        FrameworkLogCategory.Default,
        $"{nameof(SazWriter)} is starting up.");

      HttpSessionTraceInfo sessionInfo = null;

      // Sessions still queued when the writer stops are written before the loop ends.
      while (_isActive || !_sessionQueue.IsEmpty)
      {
        // A pending session or queued work is handled before the loop waits for a new
        // signal.
        if (sessionInfo != null || !_sessionQueue.IsEmpty || _queueWaitHandle.WaitOne())
        {
          try
          {
            do
            {
              // A failed dequeue only skips to the loop check, which ends the pass once the queue
              // is empty.
              if (sessionInfo == null && !(_sessionQueue.TryDequeue(out sessionInfo) && sessionInfo != null)) continue;
              WriteSingle(sessionInfo);
              // Cleared after a successful write; a throwing session is dropped by the error
              // handler below.
              sessionInfo = null;
            } while (!_sessionQueue.IsEmpty);
          }
          catch (ThreadAbortException)
          {
            break;
          }
          catch (Exception e)
          {
            sessionInfo = null;
            errorCounter++;

            // After more than 1000 errors in total, with 2 seconds between retries, the writer
            // gives up and queued sessions are no longer written.
            if (errorCounter > 1000)
            {
              TraceLog.Error(
                FrameworkLogCategory.Default,
                $"{nameof(SazWriter)} stopped due to error count exceeded. Last error: {e}");

              break;
            }

            Thread.Sleep(2000);
          }
        }
      }
    }

    /// <summary>
    /// Sets the current thread name to "<see cref="SazWriter"/>", if applicable.
    /// </summary>
    private static void SetWriterThreadName()
    {
      // A thread that already has a name is left unchanged, since a managed thread name can be set
      // only once.
      if (!string.IsNullOrWhiteSpace(Thread.CurrentThread.Name)) return;

      try
      {
        Thread.CurrentThread.Name = nameof(SazWriter);
      }
      catch (Exception)
      {
        // ignored
      }
    }
  }
}
