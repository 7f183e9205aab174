// Stand-in for the landscape library's MessageServer class: a message server of the landscape file.
namespace SAPUILandscapeLib
{
    public class MessageServer : IMessageServer
    {
        public string Uuid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public IRouter Router { get; set; }
    }
}
