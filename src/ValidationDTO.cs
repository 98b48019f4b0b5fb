/*
 * Describes one validation: its name, description, enabled flag, tool name and group names. It
 * builds on LightDeletableModel for ids, timestamps, soft deletion and dirty tracking. Its
 * ValidateProperty requires a non-blank Name and ToolName, so ModelBase.Validate and the Can*
 * checks fail while either is blank.
 */
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ValidationDTO : LightDeletableModel
    {
        private string _name;
        private string _description;
        private bool _isEnabled;
        private string _groupNames;
        private string _toolName;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                RaisePropertyChanged(() => IsEnabled);
            }
        }

        public string ToolName
        {
            get { return _toolName; }
            set
            {
                _toolName = value;
                RaisePropertyChanged(() => ToolName);
            }
        }

        /// <summary>
        /// A single string; nothing here splits it into separate group names.
        /// </summary>
        public string ValidationGroupNames
        {
            get { return _groupNames; }
            set
            {
                _groupNames = value;
                RaisePropertyChanged(() => ValidationGroupNames);
            }
        }

        /// <summary>
        /// Falls back to the property itself when no value is passed, as happens through
        /// IDataErrorInfo. For example, a Name of "   " returns RequiredName, and a null ToolName
        /// returns RequiredToolName. Any other name goes to the base rule, which accepts it.
        /// </summary>
        public override string ValidateProperty(string propertyName, object propertyValue = null)
        {
            if (propertyName == DevExpress.Mvvm.BindableBase.GetPropertyName(() => Name))
            {
                if (string.IsNullOrWhiteSpace(propertyValue == null ? Name : propertyValue.ToString()))
                {
                    return ValidationMessages.RequiredName;
                }
            }
            else if (propertyName == DevExpress.Mvvm.BindableBase.GetPropertyName(() => ToolName))
            {
                if (string.IsNullOrWhiteSpace(propertyValue == null ? ToolName : propertyValue.ToString()))
                {
                    return ValidationMessages.RequiredToolName;
                }
            }
            else
            {
                return base.ValidateProperty(propertyName, propertyValue);
            }
            return null;
        }

    }
}
