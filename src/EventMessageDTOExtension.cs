/*
 * Reads a named parameter from an event message and converts its text value to the requested type,
 * falling back to a supplied default. The lookup takes the first non-null parameter whose
 * non-blank name matches, ignoring case under the current culture. A null message, list or name, a
 * blank value, or a conversion failure all lead to the fallback. The fallback is defaultValue
 * converted to TResult, or default(TResult) when defaultValue is null.
 */
using System;
using System.Linq;
using Welnevel.Ted.Common.Models;

namespace Welnevel.Ted.Common.Models
{
    public static class EventMessageDTOExtension
    {
        public static TResult GetParamaterValue<TResult>(this EventMessageDTO message, string parameterName, object defaultValue)
        {
            if (message == null || string.IsNullOrWhiteSpace(parameterName) || message.Parameters == null)
            {
                if (defaultValue == null)
                    return default(TResult);
                else
                    return (TResult)Convert.ChangeType(defaultValue, typeof(TResult));
            }

            // FirstOrDefault means that when names repeat, the earliest matching parameter wins
            // and later ones are ignored.
            var param = message.Parameters.FirstOrDefault(x => x != null && !string.IsNullOrWhiteSpace(x.Name) && x.Name.Equals(parameterName, StringComparison.CurrentCultureIgnoreCase));
            if (param != null && !string.IsNullOrWhiteSpace(param.Value))
            {
                try
                {
                    return (TResult)Convert.ChangeType(param.Value, typeof(TResult));
                }
                catch (Exception ex)
                {
                    // Only conversion-related exceptions fall back to the default, and any other
                    // exception is rethrown; for example, with TResult int, a value of "abc"
                    // raises FormatException and a defaultValue of 5 returns 5.
                    if (ex is InvalidCastException || ex is FormatException || ex is OverflowException || ex is ArgumentNullException)
                    {
                        if (defaultValue == null)
                            return default(TResult);
                        else
                            return (TResult)Convert.ChangeType(defaultValue, typeof(TResult));
                    }
                    else
                        throw;
                }
            }
            else
            {
                // Here the parameter is missing or its Value is null or whitespace, so the
                // fallback is used without trying a conversion.
                if (defaultValue == null)
                    return default(TResult);
                else
                    return (TResult)Convert.ChangeType(defaultValue, typeof(TResult));
            }
        }
    }
}
