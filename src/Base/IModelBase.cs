using System.ComponentModel;

namespace Welnevel.Ted.Common.Models.Base
{
    /// <summary>
    /// Base contract for a database record. Id and RowVersion are filled in by DC, and IsDirty
    /// decides whether the next DC.AcceptChanges writes the record.
    /// </summary>
    public interface IModelBase
    {
        /// <summary>
        /// Primarni, autoinkrementovany identifikator. Hodnotu nastavi DC.
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// RowVersion pro optimistic concurency, vraci a nastavi DC
        /// </summary>
        byte[] RowVersion { get; set; }

        /// <summary>
        /// Priznak, ktery indikuje zda je pri dalsim volani DC.AcceptChanges, 
        /// je treba objekt aktualizovat v DB.
        /// </summary>
        bool IsDirty { get; set; }

        /// <summary>
        /// Raised like PropertyChanged, but after a delay. Handlers must not assume it fires at the
        /// same moment the value changes.
        /// </summary>
        event PropertyChangedEventHandler DelayedPropertyChanged;
    }
}
