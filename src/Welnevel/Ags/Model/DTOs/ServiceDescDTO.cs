using System.Collections.Generic;

namespace Welnevel.Ags.Model.DTOs
{
    /// <summary>
    /// Description of a map service with the layers it offers.
    /// </summary>
    public class ServiceDescDTO
    {
        public List<ServiceLayerDTO> Layers { get; set; }
    }
}
