// Stand-in for DevExpress.Mvvm.BindableBase (the DevExpress packages are not served here):
// only the change notification members that the models call.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace DevExpress.Mvvm
{
    /// <summary>
    /// Base for bindable models: raises PropertyChanged with the name of the property that a
    /// lambda such as () => Name reads.
    /// </summary>
    public class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Name of the member that the expression reads.
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T>> expression)
        {
            return ((MemberExpression)expression.Body).Member.Name;
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> expression)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(GetPropertyName(expression)));
            }
        }
    }
}
