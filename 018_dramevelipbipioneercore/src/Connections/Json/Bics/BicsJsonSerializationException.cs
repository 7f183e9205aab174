namespace dramevel.ip.bi.pioneer.core.Connections.Json.Bics
{
    /// <summary>
    /// Bics Exception, which derives from <see cref="dramevel.ip.bi.base.exception.BIBaseRuntimeException"/>
    /// </summary>
    public class BicsJsonSerializationException : dramevel.ip.bi.@base.exception.BIBaseRuntimeException
    {
        /// <summary>
        /// Bics Exception which derives from <see cref="dramevel.ip.bi.base.exception.BIBaseRuntimeException"/>
        /// </summary>
        /// <param name="iText">exception text</param>
        public BicsJsonSerializationException(string iText) : base(iText)
        {
        }
    }
}
