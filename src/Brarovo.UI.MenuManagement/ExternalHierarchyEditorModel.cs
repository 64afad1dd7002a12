/*
 * Holds the editor's bindable state: a BindingList of tree items, which notifies bound controls of
 * list changes, and an IsChanged flag that raises PropertyChanged whenever it is set.
 */
using System.ComponentModel;

namespace Brarovo.UI.MenuManagement {
    internal class ExternalHierarchyEditorModel : INotifyPropertyChanged {
        public ExternalHierarchyEditorModel() {
            TreeItems = new BindingList<ExternalHierarchyTreeItem>();
        }

        public BindingList<ExternalHierarchyTreeItem> TreeItems { get; set; }

        private bool isChanged;

        public bool IsChanged {
            get {
                return isChanged;
            }
            set {
                // Fires the notification on every assignment, even when the value is unchanged.
                isChanged = value;
                FirePropertyChanged("IsChanged");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void FirePropertyChanged(string propertyName) {
            // Does nothing when no handler is attached.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
