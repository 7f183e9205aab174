// Stand-in office host: the ribbon control that the office program hands to an add-in's ribbon callback.
namespace OfficeHost
{
    public class RibbonControl : HostItem
    {
        public RibbonControl(string id) : base(typeof(Microsoft.Office.Core.IRibbonControl))
        {
            Id = id;
        }

        public string Id { get; }

        /// <summary>The window the control stands in; the host shows none.</summary>
        public object Context => null;

        public string Tag => "";
    }
}
