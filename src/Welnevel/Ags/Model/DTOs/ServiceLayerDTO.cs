namespace Welnevel.Ags.Model.DTOs
{
    /// <summary>
    /// One layer of a map service and whether the service shows it by default.
    /// </summary>
    public class ServiceLayerDTO
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public bool DefaultVisibility { get; set; }
    }
}
