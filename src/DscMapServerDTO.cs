using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    /// <summary>
    /// Map server on which map services are published.
    /// </summary>
    public class DscMapServerDTO : LightDeletableModel
    {
    }
}
