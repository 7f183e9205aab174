namespace DrameVel.Cof.ConnectionService.SAPUILandscape.SapUiLandscapeDTOs
{
    /// <summary>
    /// A service entry (system or reference) of the landscape XML, with its attribute values as read.
    /// </summary>
    public class ServiceDto
    {
        public string Dcpg { get; set; }
        public string MsId { get; set; }
        public string Name { get; set; }
        public string SapCpg { get; set; }
        public string Sncop { get; set; }
        public string SystemId { get; set; }
        public string Type { get; set; }
        public string UuId { get; set; }
        public string Server { get; set; }
        public string SncName { get; set; }
        public string RouterId { get; set; }
        public string Mode { get; set; }
        public string Link { get; set; }
        public string SncNoSso { get; set; }

        public ServiceDto Clone() => (ServiceDto)MemberwiseClone();
    }
}
