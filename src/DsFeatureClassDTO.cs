using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    /// <summary>
    /// Feature class of the data store that a layer can show.
    /// </summary>
    public class DsFeatureClassDTO : LightDeletableModel
    {
    }
}
