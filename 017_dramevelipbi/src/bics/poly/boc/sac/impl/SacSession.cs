/*
 * Gives access to models over HTTP: model listing and model handles use the URL-modifying client,
 * while the plain client is only handed out by getHttp.
 */
using System.Collections.Generic;

using java.lang;
using java.util;

using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;
using dramevel.ip.bi.bics.poly.boc.sac.impl.model;
using dramevel.ip.bi.bics.poly.boc.sac.impl.operation;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl
{
  public class SacSession : ISacSession
  {

    private readonly IHttpUrlModifier urlModifiedHttp;

    private readonly IHttp http;

    public SacSession(IHttpUrlModifier urlModifiedHttp, IHttp http)
    {
      this.urlModifiedHttp = urlModifiedHttp;
      this.http = http;
    }


    public virtual List getAvailableModels()
    {
      // Each call runs a fresh list operation; results are not cached.
      return new SacModelOperationGetList(urlModifiedHttp).execute();
    }

    public virtual ISacModel newModel(string modelId)
    {
      // Creates a Model for the given id that uses the URL-modifying client.
      return new Model(modelId, urlModifiedHttp);
    }

    public virtual IHttp getHttp()
    {
      return this.http;
    }
  }
}
