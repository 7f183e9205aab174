/*
 * Holds a typed response together with copied headers and an optional profiling prefix, and
 * ToString writes the prefix followed by the response. When T is string, the parameterless
 * constructor starts with an empty string instead of null.
 */
using System;
using System.Collections.Specialized;
using System.Net;


namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
  public class CrHttpResponseParts<T>
  {
    private static readonly T Empty;


    public CrHttpResponseParts() : this(Empty) { }


    public WebHeaderCollection Headers { get; } = new WebHeaderCollection();
    public string ProfilingPart { get; set; } = String.Empty;

    public CrHttpResponseParts(T response, NameValueCollection headers = null)
    {
      Response = response;
      if (headers != null)
      {
        foreach (string key in headers.AllKeys)
        {
          // NameValueCollection.Get joins multiple values for one key with commas, so each key is
          // added once.
          Headers.Add(key, headers.Get(key));
        }
      }
    }

    static CrHttpResponseParts()
    {
      // Runs once per T; for any type other than string, Empty is default(T), for example null or
      // 0.
      Empty = typeof(T) == typeof(String) ? (T)Convert.ChangeType(String.Empty, typeof(T)) : default(T);
    }

    public T Response { get; }


    public override string ToString()
    {
      return string.Format("{0}{1}", ProfilingPart, Response);
    }
  }
}
