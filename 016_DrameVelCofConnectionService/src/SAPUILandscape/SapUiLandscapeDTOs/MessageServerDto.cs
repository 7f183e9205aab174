namespace DrameVel.Cof.ConnectionService.SAPUILandscape.SapUiLandscapeDTOs
{
    /// <summary>
    /// A message server entry of the landscape XML.
    /// </summary>
    public class MessageServerDto
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Host { get; set; }
        public string Port { get; set; }
        public string UuId { get; set; }
        public string RouterId { get; set; }
    }
}
