namespace Welnevel.Ted.Common.Models.Base
{
    /// <summary>
    /// Record with a soft-delete flag. Setting IsDeleted also sets IsDirty, so the deletion reaches
    /// the database on the next AcceptChanges.
    /// </summary>
    public interface ILightDeletableModel : IRecordModel, IModelBase
    {
        /// <summary>
        /// Priznak, ze zaznam byl smazan.
        /// </summary>
        /// <value>
        /// true - zaznam byl smazsan - IsDirty = true
        /// </value>
        bool IsDeleted { get; set; }
    }
}
