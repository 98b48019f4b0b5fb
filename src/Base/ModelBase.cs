/*
 * Provides the shared base for bindable models: change notification, dirty tracking, validation,
 * and whether a model can be added, updated or deleted. Every PropertyChanged the model raises is
 * routed back into its own handler. That handler skips properties marked DirtyIgnore, re-raises
 * CanAdd, CanUpdate and CanDelete, and then raises DelayedPropertyChanged. When IsDirtyEnabled is
 * on, that delayed event sets the dirty flag and raises DirtyChanged. Validation walks the public
 * properties by reflection, asks the overridable ValidateProperty for a message per property and
 * collects the messages by name; each read of a Can* property reruns that validation.
 * RecordableModel adds creation and edit times, and LightDeletableModel adds a deleted flag that
 * blocks deletion.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DevExpress.Mvvm;
using System;
using System.Linq.Expressions;
using System.Threading;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json;
using System.Reflection;

namespace Welnevel.Ted.Common.Models.Base
{
    /// <summary>
    /// Marks a property whose change notifications neither refresh the Can* properties, nor raise
    /// DelayedPropertyChanged, nor set the dirty flag.
    /// </summary>
    public class DirtyIgnoreAttribute : Attribute { }

    /// <summary>
    /// Marks a property that ValidateInternal skips. The Can* properties carry it so that
    /// validation never reads them, since reading them runs validation again.
    /// </summary>
    public class ValidationIgnoreAttribute : Attribute { }

    public class ModelBase : BindableBase, IModelBase, IValidatableModel, IValidatableObject , IDataErrorInfo
    {
        #region private members

        private int _id;
        private byte[] _rowVersion;
        private bool _isSelected;
        private bool _isDirtyFlagEnabled;
        private bool _isDirty;
        /// <summary>
        /// Not used; the delayed event is raised without waiting.
        /// </summary>
        private const int DelayedItemInterval = 300;
        /// <summary>
        /// Replaced on every counted change. The previous source is cancelled first, so only the
        /// token of the newest change is live.
        /// </summary>
        private CancellationTokenSource _delayedItemCancellationTokenSource;
        /// <summary>
        /// Holds one ValidationResult per property name. Validate clears and refills it, and
        /// PropertyValidationResults returns this same instance.
        /// </summary>
        private readonly Dictionary<string, ValidationResult> _propertyValidationResults = new Dictionary<string, ValidationResult>();
        #endregion

        #region constructor

        public ModelBase()
        {
            // Validation and notification handling start on, while IsDirtyEnabled starts off, so
            // nothing is marked dirty until a caller turns tracking on.
            IsValidatable = true;
            IsPropertyChangedEnabled = true;
            // Subscribing to its own PropertyChanged means every RaisePropertyChanged in this
            // class and its subclasses passes through ModelBase_PropertyChanged.
            this.PropertyChanged += ModelBase_PropertyChanged;
        }

        #endregion

        #region operations

        public async virtual void ModelBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // While IsPropertyChangedEnabled is false, no property change refreshes the Can*
            // properties, raises the delayed event or marks the model dirty.
            if (IsPropertyChangedEnabled && !e.PropertyName.Equals("IsPropertyChangedEnabled"))
            {
                var ignoreDirty = false;
                // Finds the public property with the changed name and checks it for DirtyIgnore. A
                // name that matches no property counts as a change.
                foreach (PropertyInfo info in this.GetType().GetProperties())
                {
                    if (info.Name.Equals(e.PropertyName) && info.GetCustomAttributes(typeof (DirtyIgnoreAttribute), true).Length > 0)
                    {
                        ignoreDirty = true;
                    }
                }

                if (!ignoreDirty)
                {
                    // The Can* properties carry DirtyIgnore, so these three notifications re-enter
                    // this handler and stop at the check above instead of recursing.
                    RaisePropertyChanged(() => CanAdd);
                    RaisePropertyChanged(() => CanUpdate);
                    RaisePropertyChanged(() => CanDelete);
                    if (_delayedItemCancellationTokenSource != null)
                    {
                        _delayedItemCancellationTokenSource.Cancel();
                    }

                    _delayedItemCancellationTokenSource = new CancellationTokenSource();
                    await
                        WaitForDelayedItemChanged(e, _delayedItemCancellationTokenSource.Token);
                }
            }
        }

        /// <summary>
        /// Returns at once when DelayedPropertyChanged has no subscribers or the token is
        /// cancelled. Otherwise it raises the event synchronously with the original arguments,
        /// before the awaiting handler resumes.
        /// </summary>
        private async Task WaitForDelayedItemChanged(PropertyChangedEventArgs e, CancellationToken cancellationToken)
        {
            if (DelayedPropertyChanged == null)
            {
                return;
            }

            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            if (e != null && DelayedPropertyChanged != null)
            {
                DelayedPropertyChanged(this, e);
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Zero marks an unsaved model: GetCanAdd needs Id == 0 and GetCanDelete needs Id != 0. So
        /// assigning 5 after a save turns CanAdd off and CanDelete on, provided validation passes.
        /// </summary>
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                _rowVersion = value;
                RaisePropertyChanged(() => RowVersion);
            }
        }

        #endregion

        #region events

        public event PropertyChangedEventHandler DelayedPropertyChanged;

        public event DirtyChangedHandler DirtyChanged;

        #endregion

        #region event handlers

        /// <summary>
        /// Sets the field directly, so no IsDirty notification is raised. Listeners learn of the
        /// change only through DirtyChanged, which receives the arguments of the property that
        /// changed.
        /// </summary>
        private void OnDelayedPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            _isDirty = true;

            if (DirtyChanged != null)
            {
                DirtyChanged(this, args);
            }
        }

        #endregion

        /// <summary>
        /// Excluded from JSON, validation and dirty counting, so toggling it is not itself counted
        /// as an edit.
        /// </summary>
        [JsonIgnore, ValidationIgnore, DirtyIgnore]
        public bool IsDirtyEnabled
        {
            get
            {
                return _isDirtyFlagEnabled;
            }
            // Enabling resets the dirty state. Enabling again keeps a single handler, so
            // DirtyChanged fires once per change.
            set
            {
                _isDirtyFlagEnabled = value;
                if (value)
                {
                    _isDirty = false;
                    DelayedPropertyChanged -= OnDelayedPropertyChanged;
                    DelayedPropertyChanged += OnDelayedPropertyChanged;
                }
                else
                {
                    DelayedPropertyChanged -= OnDelayedPropertyChanged;
                }
                
            }
        }

        /// <summary>
        /// DirtyIgnore keeps setting IsDirty from counting as a change, so IsDirty = false after a
        /// save stays false while tracking is on.
        /// </summary>
        [JsonIgnore, ValidationIgnore, DirtyIgnore]
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
                RaisePropertyChanged(() => IsDirty);
            }
        }

        /// <summary>
        /// An auto-property, so changing it raises no notification. The handler reads its current
        /// value on each change.
        /// </summary>
        [JsonIgnore, ValidationIgnore, DirtyIgnore]
        public bool IsPropertyChangedEnabled { get; set; }

        /// <summary>
        /// Not marked DirtyIgnore, so a selection change counts as a change: it refreshes the Can*
        /// properties and, with tracking on, sets IsDirty.
        /// </summary>
        [JsonIgnore, ValidationIgnore]
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        #region validation

        /// <summary>
        /// When false, Validate returns no results, so the ModelBase checks depend only on Id.
        /// </summary>
        [JsonIgnore, ValidationIgnore]
        public bool IsValidatable { get; set; }
        [JsonIgnore]
        public Dictionary<string, ValidationResult> PropertyValidationResults
        {
            get
            {
                return _propertyValidationResults;
            }
        }


        /// <summary>
        /// Clears earlier results first, so a property that has become valid leaves no stale entry.
        /// Returns the dictionary's live value collection, which the next call clears and refills.
        /// The context may be null, as GetError and GetCanUpdate pass it.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            _propertyValidationResults.Clear();
            if (!IsValidatable)
            {
                return _propertyValidationResults.Values;
            }

            ValidateInternal(validationContext);

            return _propertyValidationResults.Values;
        }

        public virtual void ValidateInternal(ValidationContext validationContext)
        {
            foreach (var propertyInfo in this.GetType().GetProperties())
            {
                if (!(propertyInfo.PropertyType.IsValueType || propertyInfo.PropertyType.IsAnsiClass))
                {
                    continue;
                }

                // Type.IsPublic is false for non-public types and for every nested type, so
                // properties of such types are not validated.
                if (!propertyInfo.PropertyType.IsPublic)
                {
                    continue;
                }                   

                var attributes = propertyInfo.GetCustomAttributes(typeof(ValidationIgnoreAttribute), true);
                if (attributes != null && attributes.Length != 0)
                {
                    continue;
                }

                var propertyName = propertyInfo.Name;
                // Passes the current value so the override need not read the property again. The
                // overrides in this document treat a null value as a request to read the property
                // themselves.
                var message = ValidateProperty(propertyName, propertyInfo.GetValue(this));
                if (message != null)
                {
                    AddValidationResult(propertyName, message);
                }
            }
        }

        /// <summary>
        /// The base rule accepts every value. Overrides return a message for an invalid value and
        /// null otherwise.
        /// </summary>
        public virtual string ValidateProperty(string propertyName, object propertyValue = null)
        {
            return null;
        }

        public virtual void AddValidationResult<T>(Expression<Func<T>> propertyExpression, string errorMessage)
        {
            var propertyName = BindableBase.GetPropertyName(propertyExpression);
            AddValidationResult(propertyName, errorMessage);
        }

        /// <summary>
        /// A second message for the same name is appended to the first: "Name required" followed by
        /// "Too short" gives "Name required. Too short", still listed under that single property.
        /// </summary>
        public virtual void AddValidationResult(string propertyName, string errorMessage)
        {
            if (_propertyValidationResults.ContainsKey(propertyName))
            {
                var result = _propertyValidationResults[propertyName];
                result.ErrorMessage = result.ErrorMessage + ". " + errorMessage;
            }
            else
            {
                _propertyValidationResults.Add(propertyName, new ValidationResult(errorMessage, new[] { propertyName }));
            }
        }

        /// <summary>
        /// Runs only the single-property check and leaves PropertyValidationResults untouched.
        /// </summary>
        string IDataErrorInfo.this[string propertyName]
        {
            get
            {
                // our validation logic is triggered here:
                return ValidateProperty(propertyName);
            }
        }

        /// <summary>
        /// Always empty, so IDataErrorInfo consumers see no object-level error; GetError reports
        /// whole-object errors.
        /// </summary>
        string IDataErrorInfo.Error
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Fills the ErrorInfo only when the property fails and leaves it unchanged for a valid
        /// property.
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            var message = ValidateProperty(propertyName);
            if (message != null)
            {
                info.ErrorText = message;
                info.ErrorType = ErrorType.Critical;
            }
        }

        /// <summary>
        /// Runs full validation, which replaces PropertyValidationResults, and reports one general
        /// message instead of the individual ones.
        /// </summary>
        public void GetError(ErrorInfo info)
        {
            Validate(null);
            if(PropertyValidationResults.Count>0){
                info.ErrorText = ValidationMessages.ErrorExists;
                info.ErrorType = ErrorType.Critical;
            }
        }
        #endregion validation


        #region CRUD - apply, can

        /// <summary>
        /// Computed on every read, so each read reruns validation through GetCanUpdate.
        /// </summary>
        [JsonIgnore, ValidationIgnore, DirtyIgnore]
        public bool CanDelete
        {
            get
            {
                return GetCanDelete();
            }
        }
        /// <summary>
        /// Overrides in LightDeletableModel and ValidationGroupDTO add further conditions on top of
        /// this one.
        /// </summary>
        public virtual bool GetCanDelete()
        {
            return this.Id != 0 && this.GetCanUpdate();
        }

        [JsonIgnore, ValidationIgnore, DirtyIgnore]
        public bool CanAdd
        {
            get
            {
                return GetCanAdd();
            }
        }

        /// <summary>
        /// Example: a new model with Id 0 and no messages gives true; the same model with one
        /// failing property gives false.
        /// </summary>
        public virtual bool GetCanAdd()
        {
            return this.Id == 0 && this.GetCanUpdate();
        }


        [JsonIgnore, ValidationIgnore, DirtyIgnore]
        public bool CanUpdate
        {
            get
            {
                return this.GetCanUpdate();
            }
        }

        /// <summary>
        /// GetCanAdd and GetCanDelete both reach this method, so every Can* read rebuilds
        /// PropertyValidationResults as a side effect.
        /// </summary>
        public virtual bool GetCanUpdate()
        {
            Validate(null);
            return PropertyValidationResults.Count==0;
        }

        #endregion

    }

    public class RecordableModel : ModelBase, IRecordModel
    {
        private DateTime _created;

        /// <summary>
        /// Stays null until the setter assigns a value.
        /// </summary>
        private DateTime? _edited;

        public RecordableModel()
        {
            // Takes the local time of construction; the Created setter can replace it later.
            _created = DateTime.Now;
        }

        public DateTime Created
        {
            get
            {
                return _created;
            }
            set
            {
                _created = value;
                RaisePropertyChanged(() => Created);
            }
        }

        public DateTime? Edited { 
            get { return _edited; }
            set
            {
                _edited = value;
                RaisePropertyChanged(() => Edited);
            }
        }
    }

    public class LightDeletableModel : RecordableModel, ILightDeletableModel
    {
        public LightDeletableModel()
            : base()
        {

        }

        private bool _isDeleted;

        public bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                _isDeleted = value;
                RaisePropertyChanged(() => IsDeleted);
            }
        }

        /// <summary>
        /// A model already marked deleted cannot be deleted again. Otherwise the ModelBase rule
        /// applies: a non-zero Id and no validation messages.
        /// </summary>
        public override bool GetCanDelete()
        {
            
            return !IsDeleted && base.GetCanDelete();
        }

    }


}
