using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using DevExpress.XtraEditors;

namespace Brarovo.UI.Common
{
    public class BrarovoCorporativeObjectsChooser : CheckedComboBoxEdit
    {
        public List<Type> AvailableTypes { get; set; } = new List<Type>();

        public bool MultiCheck { get; set; }

        /// <summary>
        /// Offers the objects of the available types: in the RMS edition and in a chain of one department only that
        /// department. Checks the departments of the current user when asked; in that single-department mode the one
        /// department is checked and cannot be changed when asked.
        /// </summary>
        public void SetDefaultDepartmentsAndMode(bool checkDefaultDepartments, bool lockSingleDepartment)
        {
            // When set, this department is the only item, whatever AvailableTypes holds. Otherwise
            // an empty AvailableTypes offers nothing.
            var single = MultiDepartments.Instance.ChainOrRmsSingleDepartment;
            var objects = single != null
                ? new List<PersistedEntity> { single }
                : EntityManager.INSTANCE.GetAllNotDeleted<PersistedEntity>()
                    .Where(entity => AvailableTypes.Any(type => type.IsInstanceOfType(entity))).ToList();
            Properties.Items.Clear();
            foreach (var entity in objects.OrderBy(entity => entity.ToString()))
            {
                var department = entity as DepartmentEntity;
                // && binds tighter than ||, so checking applies when checkDefaultDepartments is
                // set or the single department is locked. In that case the single department and
                // the departments assigned to the current user are checked.
                var isChecked = (checkDefaultDepartments || lockSingleDepartment && single != null) && (Equals(entity, single) || department != null && department.IsAssignedToCurrentUser);
                Properties.Items.Add(entity, entity.ToString(), isChecked ? CheckState.Checked : CheckState.Unchecked, true);
            }
            // Recomputed on every call, so a later call without the lock enables the control
            // again.
            Enabled = !(lockSingleDepartment && single != null);
        }

        public void CheckItems<T>(IEnumerable<T> items)
        {
            var toCheck = items.Cast<object>().ToList();
            for (var i = 0; i < Properties.Items.Count; i++)
            {
                // Items are matched by Equals on their values, and every item not in items is
                // unchecked.
                SetItemChecked(i, toCheck.Contains(Properties.Items[i].Value));
            }
        }

        public IEnumerable<T> GetCheckedItems<T>()
        {
            // Checked values that are not of type T are left out.
            return Properties.Items.Where(item => item.CheckState == CheckState.Checked).Select(item => item.Value).OfType<T>().ToList();
        }
    }
}
