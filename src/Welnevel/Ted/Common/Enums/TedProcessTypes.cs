/*
 * String constants naming Ted process and task types. The first five values carry a "Ted." prefix.
 * From CheckOutTask onward, each value is the bare task name.
 */
namespace Welnevel.Ted.Common.Enums
{
    public static class TedProcessTypes
    {
        public const string WebApi = "Ted.WebAPI";

        public const string Editor = "Ted.Editor";

        public const string Manager = "Ted.Manager";

        public const string Broker = "Ted.Broker";

        public const string GpTask = "Ted.GpTask";

        /// <summary>
        /// From here on, each value is spelled the same as its constant, without the prefix used
        /// above.
        /// </summary>
        public const string CheckOutTask = "CheckOutTask";

        public const string CheckInTask = "CheckInTask";

        public const string ValidateTask = "ValidateTask";

        public const string ImportSourceTask = "ImportSourceTask";

        public const string DeleteSourceTask = "DeleteSourceTask";

        public const string MakeDraftTask = "MakeDraftTask";

        public const string DeleteDraftTask = "DeleteDraftTask";

        public const string PolygonizeTask = "PolygonizeTask";

        public const string ExportTask = "ExportTask";

        public const string RemoveDataLockTask = "RemoveDataLockTask";

        public const string MissingStylesTask = "MissingStylesTask";

        public const string ReplicateTask = "ReplicateTask";

        public const string ReconcileVersionTask = "ReconcileVersionTask";
    }
}
