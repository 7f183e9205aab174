/*
 * Groups display labels as settable strings, one for each profiling category plus a count label
 * and an async label. The XML converter receives one in its constructor.
 */
namespace dramevel.ip.bi.pioneer.controls.Statistics.ResultToRepresentationConverters
{
    public class PropertyToStringMapping
    {
        public string RootText { get; set; }
        public string OdbcText { get; set; }
        public string RfcText { get; set; }
        public string WebServiceText { get; set; }
        public string ClientText { get; set; }
        public string AtDialogText { get; set; }
        public string HttpInaText { get; set; }
        public string CountText { get; set; }
        public string AsyncBracket { get; set; }
    }
}
