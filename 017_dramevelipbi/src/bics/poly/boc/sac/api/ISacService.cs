/*
 * Declares a poly service named by SERVICE_NAME that opens sessions over an IHttp.
 * newSacServiceSessionJava needs only the IHttp, while newSacServiceSessionXS also takes a string.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.poly.api.service;
using dramevel.ip.bi.bics.poly.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
    public interface ISacService : IPolyService
    {
        public const string SERVICE_NAME = "SAC_SERVICE";

        ISacSession newSacServiceSessionJava(IHttp ih);

        ISacSession newSacServiceSessionXS(IHttp ih, string s);

        [HideFromJava]
        sealed class __Fields
        {
            public const string SERVICE_NAME = "SAC_SERVICE";

            private __Fields()
            {
            }
        }
    }
}
