using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Welnevel.Ted.Common.Models.Base
{
    /// <summary>
    /// Combines IValidatableObject and IDataErrorInfo. The CanAdd, CanUpdate and CanDelete flags
    /// decide which database operation applies. ValidateProperty returns null when the value is
    /// valid and an error message otherwise. PropertyValidationResults is keyed by property name.
    /// </summary>
    public interface IValidatableModel : IValidatableObject, IDataErrorInfo
    {
        /// <summary>
        /// Zda se ma validovat objekt pri editaci
        /// </summary>
        bool IsValidatable { get; set; }

        /// <summary>
        /// Zda se ma objekt pridat do databaze
        /// </summary>
        bool CanAdd { get; }

        /// <summary>
        /// Zda se ma objekt aktualizovat v databazi
        /// </summary>
        bool CanUpdate { get; }

        /// <summary>
        /// Zda se ma objekt smazat z databaze
        /// </summary>
        bool CanDelete { get; }

        /// <summary>
        /// Vysledky validace pro konkretni property
        /// </summary>
        Dictionary<string, ValidationResult> PropertyValidationResults { get; }

        /// <summary>
        /// Metoda pro validaci jedne propery osamocene, vraci chybovou hlasku, null pokud je to ok
        /// </summary>
        string ValidateProperty(string propertyName, object propertyValue = null);
    }
}
