// Stand-in for DevExpress.XtraEditors.DXErrorProvider: an error provider that asks the bound object
// (IDXDataErrorInfo) for the error of each property that a control of its container is bound to, and shows it
// beside the control with the Windows Forms error provider.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical }

    /// <summary>The error of a property or an object: a text (none when empty) and its kind.</summary>
    public class ErrorInfo
    {
        public string ErrorText { get; set; } = string.Empty;

        public ErrorType ErrorType { get; set; }
    }

    /// <summary>An object that tells the errors of its properties.</summary>
    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);

        void GetError(ErrorInfo info);
    }

    public class DXErrorProvider : Component, ISupportInitialize
    {
        private readonly ErrorProvider errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private readonly ErrorProvider informations = new ErrorProvider
        {
            BlinkStyle = ErrorBlinkStyle.NeverBlink,
            Icon = new Icon(SystemIcons.Information, 16, 16)
        };
        private object dataSource;
        private ContainerControl containerControl;
        private INotifyPropertyChanged boundObject;

        public DXErrorProvider()
        {
        }

        public DXErrorProvider(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>The form or control whose bound controls show the errors.</summary>
        public ContainerControl ContainerControl
        {
            get
            {
                return containerControl;
            }
            set
            {
                containerControl = value;
                UpdateBinding();
            }
        }

        /// <summary>The binding source (or object) the controls are bound to; its changes update the errors.</summary>
        public object DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                Subscribe(dataSource, false);
                dataSource = value;
                Subscribe(dataSource, true);
                UpdateBinding();
            }
        }

        /// <summary>Asks the bound object again for the error of each bound property and shows it.</summary>
        public void UpdateBinding()
        {
            WatchBoundObject();
            if (containerControl != null && dataSource != null)
            {
                UpdateControls(containerControl.Controls);
            }
        }

        /// <summary>The error (or information) text shown beside a control; empty when there is none.</summary>
        public string GetError(Control control)
        {
            var error = errors.GetError(control);
            return string.IsNullOrEmpty(error) ? informations.GetError(control) : error;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            UpdateBinding();
        }

        private void UpdateControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    if (binding.DataSource == dataSource)
                    {
                        ShowError(control, GetPropertyError(binding.BindingMemberInfo.BindingField));
                    }
                }
                UpdateControls(control.Controls);
            }
        }

        /// <summary>The object the controls show: the binding source's current object, or the data source itself.</summary>
        private object BoundObject
        {
            get
            {
                var bindingSource = dataSource as BindingSource;
                if (bindingSource == null)
                {
                    return dataSource;
                }
                var position = Math.Max(bindingSource.Position, 0);
                return position < bindingSource.Count ? bindingSource[position] : null;
            }
        }

        /// <summary>Listens to the changes of the shown object's properties.</summary>
        private void WatchBoundObject()
        {
            var current = BoundObject as INotifyPropertyChanged;
            if (current == boundObject)
            {
                return;
            }
            if (boundObject != null)
            {
                boundObject.PropertyChanged -= OnDataChanged;
            }
            boundObject = current;
            if (boundObject != null)
            {
                boundObject.PropertyChanged += OnDataChanged;
            }
        }

        private ErrorInfo GetPropertyError(string propertyName)
        {
            var info = new ErrorInfo();
            var errorInfo = BoundObject as IDXDataErrorInfo;
            if (errorInfo != null)
            {
                errorInfo.GetPropertyError(propertyName, info);
            }
            return info;
        }

        private void ShowError(Control control, ErrorInfo info)
        {
            var hasText = !string.IsNullOrEmpty(info.ErrorText);
            var isInformation = info.ErrorType == ErrorType.Information;
            errors.SetError(control, hasText && !isInformation ? info.ErrorText : string.Empty);
            informations.SetError(control, hasText && isInformation ? info.ErrorText : string.Empty);
        }

        private void Subscribe(object source, bool subscribe)
        {
            var list = source as IBindingList;
            if (list == null)
            {
                return;
            }
            if (subscribe)
            {
                list.ListChanged += OnDataChanged;
            }
            else
            {
                list.ListChanged -= OnDataChanged;
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            UpdateBinding();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Subscribe(dataSource, false);
                if (boundObject != null)
                {
                    boundObject.PropertyChanged -= OnDataChanged;
                }
                errors.Dispose();
                informations.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
