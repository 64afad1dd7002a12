// Stand-in for DevExpress.XtraEditors.CheckedListBoxControl: a Windows Forms checked list box whose item is checked or
// unchecked by one click, with the DevExpress appearance and item collection.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            IntegralHeight = false;
            Items = new CheckedListBoxItemCollection(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new CheckedListBoxItemCollection Items { get; }

        /// <summary>
        /// Empty in this stub, so settings made between BeginInit and EndInit apply at once; the
        /// DevExpress control holds back its updates until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public class CheckedListBoxItemCollection : IEnumerable
        {
            private readonly CheckedListBoxControl owner;

            internal CheckedListBoxItemCollection(CheckedListBoxControl owner)
            {
                this.owner = owner;
            }

            public int Count => owner.BaseItems.Count;

            public object this[int index] => owner.BaseItems[index];

            public void Add(object value, bool isChecked)
            {
                owner.SetItemChecked(owner.BaseItems.Add(value), isChecked);
            }

            // Mono's list keeps the checks of removed values otherwise.
            public void Clear()
            {
                for (var i = 0; i < owner.BaseItems.Count; i++)
                {
                    owner.SetItemChecked(i, false);
                }
                owner.BaseItems.Clear();
            }

            public IEnumerator GetEnumerator()
            {
                return owner.BaseItems.GetEnumerator();
            }
        }

        private ObjectCollection BaseItems => base.Items;
    }
}
