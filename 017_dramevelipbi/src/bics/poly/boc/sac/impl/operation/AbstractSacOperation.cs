/*
 * Base for operations that each send one HTTP request. A subclass supplies the URL, HTTP method,
 * payload and purpose. fetch assembles these into a SacRequest and sends it through the shared
 * IHttpUrlModifier. newVersion parses a response body as JSON and builds an IVersion from it, and
 * encode forwards URL-component encoding to the same connection object. The untyped
 * ISacOperation.execute is routed to an abstract method that each subclass implements.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation
{
	using System.Runtime.CompilerServices;

	using HttpMethod = dramevel.ip.bi.bics.http.api.HttpMethod;
	using IHttpResponse = dramevel.ip.bi.bics.http.api.IHttpResponse;
	using IVersion = dramevel.ip.bi.bics.poly.boc.sac.api.IVersion;
	using IHttpUrlModifier = dramevel.ip.bi.bics.poly.boc.sac.impl.conn.IHttpUrlModifier;
	using SacConnectionJsonServiceFactory = dramevel.ip.bi.bics.poly.boc.sac.impl.conn.SacConnectionJsonServiceFactory;
	using SacRequest = dramevel.ip.bi.bics.poly.boc.sac.impl.request.SacRequest;
	using Version = dramevel.ip.bi.bics.poly.boc.sac.impl.version.Version;
	using IKVM.Attributes;
	using java.lang;



	[Implements(new string[] { "dramevel.ip.bi.bics.poly.boc.sac.impl.operation.ISacOperation" })]
public abstract class AbstractSacOperation : Object, ISacOperation
{
	// This one connection object both sends requests and encodes URL parts; subclasses reach it
	// through the http property.
	internal IHttpUrlModifier urlModifier;
	internal string modelName;

	[HideFromJava]
	protected internal IHttpUrlModifier http
	{
		get
		{
			return urlModifier;
		}
		internal set
		{
			urlModifier = value;
		}
	}
	[HideFromJava]
	protected internal string model
	{
		get
		{
			return modelName;
		}
		internal set
		{
			modelName = value;
		}
	}

	protected internal abstract string makeUrl();

	protected internal abstract HttpMethod getMethod();

	protected internal abstract string makePayload();

	protected internal abstract string getPurpose();

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)39)]
	private SacRequest makeRequest()
	{
		// The four hooks are called left to right: makeUrl, then getMethod, makePayload and
		// getPurpose. A fresh request is built on every call.
		return new SacRequest(makeUrl(), getMethod(), makePayload(), getPurpose());
	}

[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {159, 159, 104, 103, 103})]
public AbstractSacOperation(IHttpUrlModifier http, string model)
	{
		this.urlModifier = http;
		this.modelName = model;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)31)]
	protected internal virtual IHttpResponse fetch()
	{
		// Each call builds and sends a new request, and nothing is cached between calls.
		return http.fetch(makeRequest());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)35)]
	protected internal virtual IVersion newVersion(IHttpResponse response)
	{
		// The whole payload is parsed into one JSON object before Version builds the result from
		// it.
		return Version.newInstance(SacConnectionJsonServiceFactory.newJsonObject(response.getPayload()));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)43)]
	protected internal virtual string encode(string urlComponent)
	{
		return http.encode(urlComponent);
	}

	// Bridge for execute, which subclasses narrow to their own result type.
	public abstract object __nd6a42f9bd5d97a2945157804();

	// This explicit implementation lets callers holding only ISacOperation get the subclass's
	// result as a plain object.
	object ISacOperation.execute()
	{
		return __nd6a42f9bd5d97a2945157804();
	}
}

}
