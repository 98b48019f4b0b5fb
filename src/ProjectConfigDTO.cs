/*
 * Holds a set of field names as text: creator, created, editor, edited, deletor, deleted, lock and
 * feature-type code. It also holds a free-form dictionary of string parameters. The field-name
 * properties are store-and-notify pairs. Parameters behaves differently: it is created on first
 * read and raises no notifications.
 */
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace Welnevel.Ted.Common.Models
{
    public class ProjectConfigDTO: BindableBase
    {
        /// <summary>
        /// Each of these holds a name as plain text; nothing here checks it against any schema or
        /// list of fields.
        /// </summary>
        private string _creatorFieldName;
        private string _createdFieldName;
        private string _editorFieldName;
        private string _editedFieldName;
        private string _deletorFieldName;
        private string _deletedFieldName;
        private string _lockFieldName;
        private string _featureTypeCodeFieldName;
        private Dictionary<string, string> _parameters;

        public string CreatorFieldName
        {
            get { return _creatorFieldName; }
            set
            {
                _creatorFieldName = value;
                RaisePropertyChanged(() => CreatorFieldName);
            }
        }


        public string CreatedFieldName
        {
            get { return _createdFieldName; }
            set
            {
                _createdFieldName = value;
                RaisePropertyChanged(() => CreatedFieldName);
            }
        }


        public string EditorFieldName
        {
            get { return _editorFieldName; }
            set
            {
                _editorFieldName = value;
                RaisePropertyChanged(() => EditorFieldName);
            }
        }


        public string EditedFieldName
        {
            get { return _editedFieldName; }
            set
            {
                _editedFieldName = value;
                RaisePropertyChanged(() => EditedFieldName);
            }
        }

        public string DeletorFieldName
        {
            get { return _deletorFieldName; }
            set
            {
                _deletorFieldName = value;
                RaisePropertyChanged(() => DeletorFieldName);
            }
        }

        public string DeletedFieldName
        {
            get { return _deletedFieldName; }
            set
            {
                _deletedFieldName = value;
                RaisePropertyChanged(() => DeletedFieldName);
            }
        }

        public string LockFieldName
        {
            get { return _lockFieldName; }
            set
            {
                _lockFieldName = value;
                RaisePropertyChanged(() => LockFieldName);
            }
        }

        public string FeatureTypeCodeFieldName
        {
            get { return _featureTypeCodeFieldName; }
            set
            {
                _featureTypeCodeFieldName = value;
                RaisePropertyChanged(() => FeatureTypeCodeFieldName);
            }
        }

        public Dictionary<string, string> Parameters
        {
            // The getter never returns null: a missing field, or one set to null, is replaced by a
            // new empty dictionary on read.
            get { return _parameters ?? (_parameters = new Dictionary<string, string>()); }
            // Unlike the other setters, this one raises no change notification. Adding or removing
            // entries inside the dictionary never notifies either, so bound views do not see these
            // changes.
            set { _parameters = value; }
        }
    }
}
