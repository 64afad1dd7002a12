using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Brarovo.UI.Common.EditRecords
{
    /// <summary>
    /// The model of a form whose controls are bound to its properties: it tells them of each change, keeps whether it
    /// was changed, and gives the errors of its properties to the form's error provider.
    /// </summary>
    public abstract class EditRecord : INotifyPropertyChanged, IDXDataErrorInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Whether a property changed since the model was made or <see cref="CancelChanging"/> was called.</summary>
        public bool IsChanged { get; private set; }

        /// <summary>Forgets the changes made so far: the model is unchanged.</summary>
        public void CancelChanging()
        {
            IsChanged = false;
        }

        /// <summary>Tells the error of a property; no text is no error.</summary>
        public virtual void GetPropertyError(string propertyName, ErrorInfo info)
        {
        }

        /// <summary>The errors of the public properties, by property name; information for the user is no error.</summary>
        public Dictionary<string, ErrorInfo> GetAllPropertyErrors()
        {
            var errors = new Dictionary<string, ErrorInfo>();
            foreach (var property in GetType().GetProperties().Where(property => property.GetIndexParameters().Length == 0))
            {
                var info = new ErrorInfo();
                GetPropertyError(property.Name, info);
                if (!string.IsNullOrEmpty(info.ErrorText) && info.ErrorType != ErrorType.Information)
                {
                    errors.Add(property.Name, info);
                }
            }
            return errors;
        }

        /// <summary>Marks the model changed and tells the bound controls that the property changed.</summary>
        protected void Changed(string propertyName)
        {
            IsChanged = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
