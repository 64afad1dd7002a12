// Stand-in for DevExpress.XtraEditors.DXErrorProvider: an error provider that asks the bound object
// (IDXDataErrorInfo) for the error of each property that a control of its container is bound to, and shows it as an
// icon with a tool tip at the right of the control. The icons sit on the container itself, above the panels and
// tables, so that no table lays them out in its cells (as Mono's ErrorProvider has a table do).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// The DevExpress enum also has the values User1 to User9 for custom icons; this stub stops at
    /// Critical.
    /// </summary>
    public enum ErrorType { None, Default, Information, Warning, Critical }

    public class ErrorInfo
    {
        public string ErrorText { get; set; } = string.Empty;

        public ErrorType ErrorType { get; set; }
    }

    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);
    }

    public class DXErrorProvider : Component, ISupportInitialize
    {
        private static readonly Image ErrorImage = new Icon(SystemIcons.Error, 16, 16).ToBitmap();
        private static readonly Image InformationImage = new Icon(SystemIcons.Information, 16, 16).ToBitmap();
        private readonly Dictionary<Control, PictureBox> icons = new Dictionary<Control, PictureBox>();
        private readonly ToolTip toolTip = new ToolTip();
        private object dataSource;
        private ContainerControl containerControl;
        private INotifyPropertyChanged boundObject;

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

        public void UpdateBinding()
        {
            WatchBoundObject();
            if (containerControl == null || dataSource == null)
            {
                return;
            }
            var boundControls = new List<KeyValuePair<Control, string>>();
            FindBoundControls(containerControl.Controls, boundControls);
            foreach (var bound in boundControls)
            {
                ShowError(bound.Key, GetPropertyError(bound.Value));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            UpdateBinding();
        }

        private void FindBoundControls(Control.ControlCollection controls, List<KeyValuePair<Control, string>> boundControls)
        {
            foreach (Control control in controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    if (binding.DataSource == dataSource)
                    {
                        boundControls.Add(new KeyValuePair<Control, string>(control, binding.BindingMemberInfo.BindingField));
                    }
                }
                FindBoundControls(control.Controls, boundControls);
            }
        }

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
            PictureBox icon;
            if (!icons.TryGetValue(control, out icon))
            {
                icon = new PictureBox { Size = new Size(16, 16), SizeMode = PictureBoxSizeMode.StretchImage };
                icons[control] = icon;
                containerControl.Controls.Add(icon);
                icon.BringToFront();
                control.SizeChanged += (s, e) => PlaceIcons();
                control.VisibleChanged += (s, e) => PlaceIcons();
                for (var moving = control; moving != null && moving != containerControl; moving = moving.Parent)
                {
                    moving.LocationChanged += (s, e) => PlaceIcons();
                }
            }
            // Warning, Default and Critical all get the error icon here, while DevExpress shows a
            // separate warning icon for ErrorType.Warning.
            icon.Image = info.ErrorType == ErrorType.Information ? InformationImage : ErrorImage;
            toolTip.SetToolTip(icon, info.ErrorText ?? string.Empty);
            PlaceIcons();
        }

        private void PlaceIcons()
        {
            foreach (var pair in icons)
            {
                var control = pair.Key;
                var point = new Point(control.Right + 2, control.Top + (control.Height - 16) / 2);
                for (var parent = control.Parent; parent != null && parent != containerControl; parent = parent.Parent)
                {
                    var border = new Size((parent.Width - parent.ClientSize.Width) / 2, (parent.Height - parent.ClientSize.Height) / 2);
                    point.Offset(parent.Left + border.Width, parent.Top + border.Height);
                }
                pair.Value.Location = point;
                pair.Value.Visible = control.Visible && toolTip.GetToolTip(pair.Value).Length > 0;
            }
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
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
