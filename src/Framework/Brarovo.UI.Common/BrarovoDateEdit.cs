/*
 * Date editor whose CreateProperties returns RepositoryItemBrarovoDateEdit, so the typed
 * Properties cast succeeds.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.UI.Common
{
    public class BrarovoDateEdit : DateEdit
    {
        public new RepositoryItemBrarovoDateEdit Properties => (RepositoryItemBrarovoDateEdit)base.Properties;

        protected override RepositoryItemDateEdit CreateProperties()
        {
            return new RepositoryItemBrarovoDateEdit();
        }
    }
}
