namespace DrameVel.Cof.ConnectionService.Http.WebAdapters
{
  using System;
  using System.Net;
  using System.Windows;
  using Framework.Configuration;
  using DrameVel.Cof.Interfaces.Configuration;
  using DrameVel.Cof.Interfaces.Logging;
  using Logging = Framework.Logging;
  using Tracing;

  /// <summary>
  /// A factory class to create specialized <see cref="IHttpWebRequest"/> objects. It also
  /// supports HTTP session tracing to an archive file.
  /// </summary>
  public class HttpWebRequestFactory : IHttpWebRequestFactory
  {
    /// <summary>
    /// The event name identifier which is used in the value changed event handler
    /// for all <see cref="SupportConfiguration"/> related settings.
    /// </summary>
    private const string ValueChangedEventName = "ValueChanged";

    /// <summary>
    /// The backing field of the <see cref="IHttpTraceWriter"/> interface object. It is assigned after creating the attempt
    /// to instantiate the <see cref="SazWriter"/> class.
    /// </summary>
    private readonly IHttpTraceWriter _traceWriter;

    /// <summary>
    /// The reference object to the support configuration value changed event handler subscribed to track configuration changes.
    /// </summary>
    private readonly EventHandler<ValueChangedEventArgs<bool>> _valChangedHandler;

    /// <summary>
    /// The static backing field of the <see cref="HttpWebRequestFactory"/> singleton object.
    /// </summary>
    private static HttpWebRequestFactory _instance;

    /// <summary>
    /// Gets the <see cref="HttpWebRequestFactory"/> singleton object.
    /// </summary>
    public static HttpWebRequestFactory Instance =>
      _instance ?? (_instance = TryCreateSazWriter(out var writer) ? new HttpWebRequestFactory(writer) : new HttpWebRequestFactory());

    /// <summary>
    /// The static and static nullable trace boolean indicating whether HTTP session tracing is enabled.
    /// </summary>
    private static bool? _traceEnabled;

    /// <summary>
    /// Initializes a new singleton object with the configured <see cref="IHttpTraceWriter"/> tracer.
    /// </summary>
    /// <param name="traceWriter">The trace writer interface object.</param>
    private HttpWebRequestFactory(IHttpTraceWriter traceWriter)
      : this()
    {
      // Assigned after the parameterless constructor has run, so the configuration subscriptions
      // always exist before a trace writer is attached.
      _traceWriter = traceWriter;
    }

    /// <summary>
    /// Initializes a new singleton object with a <see cref="SupportConfiguration"/> value changed event subscription.
    /// </summary>
    private HttpWebRequestFactory()
    {
      var config = SupportConfiguration.Instance;

      // Clearing the cached flag makes the next CreateHttp call re-read both settings, so toggling
      // either one takes effect without a restart.
      _valChangedHandler = (s, e) => _traceEnabled = null;

      // Weak subscriptions keep the long-lived configuration settings from holding this factory
      // alive through the handler.
      WeakEventManager<ITypedSetting<bool>, ValueChangedEventArgs<bool>>.AddHandler(
        config.AllowHttpSessionTracing, ValueChangedEventName, _valChangedHandler);

      // Both settings feed the one cached flag, so a change to either must reset it.
      WeakEventManager<ITypedSetting<bool>, ValueChangedEventArgs<bool>>.AddHandler(
        config.HttpSessionTracingEnabled, ValueChangedEventName, _valChangedHandler);
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="HttpWebRequestFactory"/> class.
    /// </summary>
    ~HttpWebRequestFactory()
    {
      ReleaseUnmanagedResources();
    }

    /// <summary>
    /// Creates an <see cref="IHttpWebRequest"/> instance for the given uri.
    /// </summary>
    /// <param name="uri">The absolute uri.</param>
    /// <returns>An <see cref="IHttpWebRequest" /></returns>
    public IHttpWebRequest CreateHttp(string uri)
    {
      // A writer that failed to initialise disables tracing for the whole process even when the
      // settings enable it; only the cached flag is re-read on later calls.
      return _traceWriter != null && ShouldTraceHttpRequests()
        ? new TracedHttpWebRequestAdapter((HttpWebRequest)WebRequest.CreateHttp(uri), _traceWriter)
        : new HttpWebRequestAdapter((HttpWebRequest)WebRequest.CreateHttp(uri));
    }

    /// <summary>
    /// Creates an <see cref="IHttpWebRequest"/> instance for the given uri.
    /// </summary>
    /// <param name="uri">The absolute uri.</param>
    /// <returns>An <see cref="IHttpWebRequest" /></returns>
    public IHttpWebRequest CreateHttp(Uri uri)
    {
      return _traceWriter != null && ShouldTraceHttpRequests()
        ? new TracedHttpWebRequestAdapter((HttpWebRequest)WebRequest.CreateHttp(uri), _traceWriter)
        : new HttpWebRequestAdapter((HttpWebRequest)WebRequest.CreateHttp(uri));
    }

    /// <inheritdoc />
    /// <summary>
    /// Releases all resources used by the current instance.
    /// </summary>
    public void Dispose()
    {
      ReleaseUnmanagedResources();
      // Resources are released here already, so the finalizer must not run them a second time.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Indicates whether HTTP session tracing is enabled. The first call initializes and sets
    /// the static backing field.
    /// </summary>
    /// <returns>True, if enabled, otherwise false.</returns>
    private static bool ShouldTraceHttpRequests()
    {
      // Tracing requires both settings to be true; the result is cached until a value-changed
      // event sets the field back to null.
      return (_traceEnabled ?? (_traceEnabled =
        SupportConfiguration.Instance.AllowHttpSessionTracing.Value &&
        SupportConfiguration.Instance.HttpSessionTracingEnabled.Value)).GetValueOrDefault();
    }

    /// <summary>
    /// Tries to create a <see cref="SazWriter"/> object. It handles exceptions internally.
    /// </summary>
    /// <param name="writer">The output writer object.</param>
    /// <returns>True, if created, otherwise false.</returns>
    private static bool TryCreateSazWriter(out SazWriter writer)
    {
      writer = null;

      try
      {
        // The trace folder is resolved for the connection category, while failures below are
        // logged to the default category.
        var directoryPath = TraceLog.GetDefaultTraceFolderPath(Logging.FrameworkLogCategory.Connection, true);
        // The process id in the file name gives each running instance its own archive rather than
        // a shared one.
        var processId = System.Diagnostics.Process.GetCurrentProcess().Id;
        // A null or empty password leaves the archive unencrypted.
        var password = SupportConfiguration.Instance?.HttpSessionTracingPassword?.Value;

        writer = new SazWriter(
          $@"{directoryPath}\AO_HTTP_Trace_{processId}.saz",
          password,
          Core.Logging.TraceLogConfiguration.Instance?.EnableAsyncHttpTrace?.Value ?? true);
      }
      catch (Exception e)
      {
        // Any failure here only disables tracing; the factory is still created without a writer.
        TraceLog.Error(Logging.FrameworkLogCategory.Default, $"Error while creating SAZ writer: {e}");
      }

      return writer != null;
    }

    /// <summary>
    /// Releases all unmanaged resources.
    /// </summary>
    private void ReleaseUnmanagedResources()
    {
      // The using block disposes the trace writer after both handlers are removed; a null writer
      // is allowed by using.
      using (_traceWriter)
      {
        var config = SupportConfiguration.Instance;

        WeakEventManager<ITypedSetting<bool>, ValueChangedEventArgs<bool>>.RemoveHandler(
          config.AllowHttpSessionTracing, ValueChangedEventName, _valChangedHandler);

        WeakEventManager<ITypedSetting<bool>, ValueChangedEventArgs<bool>>.RemoveHandler(
          config.HttpSessionTracingEnabled, ValueChangedEventName, _valChangedHandler);
      }
    }
  }
}
