/*
 * Base for editable records bound to DevExpress editors. Derived setters call Changed, which marks
 * the record dirty and raises PropertyChanged. GetAllPropertyErrors asks the virtual
 * GetPropertyError about every public non-indexed property and collects the real problems.
 * CancelChanging only clears the flag and restores no values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Brarovo.UI.Common.EditRecords
{
    public abstract class EditRecord : INotifyPropertyChanged, IDXDataErrorInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsChanged { get; private set; }

        public void CancelChanging()
        {
            IsChanged = false;
        }

        public virtual void GetPropertyError(string propertyName, ErrorInfo info)
        {
        }

        public Dictionary<string, ErrorInfo> GetAllPropertyErrors()
        {
            var errors = new Dictionary<string, ErrorInfo>();
            foreach (var property in GetType().GetProperties().Where(property => property.GetIndexParameters().Length == 0))
            {
                var info = new ErrorInfo();
                GetPropertyError(property.Name, info);
                // Entries with no text or of Information type are dropped, so a property that
                // GetPropertyError leaves untouched never appears in the result.
                if (!string.IsNullOrEmpty(info.ErrorText) && info.ErrorType != ErrorType.Information)
                {
                    errors.Add(property.Name, info);
                }
            }
            return errors;
        }

        protected void Changed(string propertyName)
        {
            // The flag is set before the event is raised, so handlers already see IsChanged as
            // true.
            IsChanged = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
