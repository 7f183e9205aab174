namespace DrameVel.Cof.ConnectionService.SAPUILandscape.SapUiLandscapeDTOs
{
    /// <summary>
    /// A router entry of the landscape XML.
    /// </summary>
    public class RouterDto
    {
        public string UuId { get; set; }
        public string Name { get; set; }
        public string Router { get; set; }
    }
}
