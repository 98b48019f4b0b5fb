/*
 * Delegate type for dirty-state notifications, carrying sender and property-changed arguments.
 */
using System.ComponentModel;

namespace Welnevel.Ted.Common.Models.Base
{
    public delegate void DirtyChangedHandler(object sender, PropertyChangedEventArgs args);
}
