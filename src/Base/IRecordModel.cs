using System;

namespace Welnevel.Ted.Common.Models.Base
{
    /// <summary>
    /// Record with timestamps. Created is always set. Edited stays null until the first edit after
    /// creation, so the null case must be handled.
    /// </summary>
    public interface IRecordModel : IModelBase
    {
        /// <summary>
        /// Datum a cas kdy byl zaznam vytvoren.
        /// </summary>
        DateTime Created { get; set; }

        /// <summary>
        /// Datum a cas kdy byl zaznam posledne editovan.
        /// Je roven Null, v pripade ze od vytvoreni zaznam nebyl editovan.
        /// </summary>
        DateTime? Edited { get; set; }
    }
}
