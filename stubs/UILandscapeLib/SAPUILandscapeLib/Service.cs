// Stand-in for the landscape library's Service class: a service entry of the landscape file.
namespace SAPUILandscapeLib
{
    public class Service : IService
    {
        public string Uuid { get; set; }
        public string Name { get; set; }
        public EServiceType Type { get; set; }
        public Service Link { get; set; }
        public bool Shortcut { get; set; }
        public IMessageServer MessageServer { get; set; }
        public IRouter Router { get; set; }
        public int Mode { get; set; }
        public int SNCop { get; set; }
        public bool SNCNoSSO { get; set; }
        public string SNCName { get; set; }
        public string Server { get; set; }
        public string SystemID { get; set; }
        internal string LinkId { get; set; }
    }
}
