/*
 * Lets the user create menu orders from a template for chosen departments, starting on a date and,
 * when the template has a schedule, optionally ending on a later date. The static ShowDialog
 * builds the form and disposes it after use. OK does not close the form by itself but runs
 * CreateOrders, which checks the input, calls the menu service and sets DialogResult to OK only on
 * success. Any error therefore leaves the dialog open for correction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;
using DevExpress.XtraEditors;

namespace Brarovo.UI.MenuTemplates
{
    public class CreateMenuOrdersDialog : XtraForm
    {
        private const string SelectDepartmentsMessage = "Select the departments to create menu orders for.";

        private readonly Guid templateId;
        private readonly DateEdit dateFrom = new DateEdit { Width = 200 };
        /// <summary>
        /// Unchecked by default, so orders get no end date unless the user ticks the box; without a
        /// schedule the editor is never shown and stays unchecked.
        /// </summary>
        private readonly DateEdit dateTo = new DateEdit { Width = 200, ShowCheckBox = true, Checked = false };
        private readonly BrarovoCorporativeObjectsChooser departments = new BrarovoCorporativeObjectsChooser { Width = 200, MultiCheck = true };

        private CreateMenuOrdersDialog(Guid templateId, bool hasSchedule)
        {
            this.templateId = templateId;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            departments.AvailableTypes.Add(typeof(DepartmentEntity));
            departments.SetDefaultDepartmentsAndMode(false, false);
            dateFrom.DateTime = DateTime.Today;
            var table = new TableLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.Controls.Add(new LabelControl { Text = "Departments:", AutoSize = true });
            table.Controls.Add(departments);
            table.Controls.Add(new LabelControl { Text = "Date from:", AutoSize = true });
            table.Controls.Add(dateFrom);
            if (hasSchedule)
            {
                table.Controls.Add(new LabelControl { Text = "Date to:", AutoSize = true });
                table.Controls.Add(dateTo);
            }
            Controls.Add(table);
            this.AddOkCancel("Create menu orders", DialogResult.None).Click += (s, e) => CreateOrders();
        }

        public ICollection<DepartmentEntity> Departments => departments.GetCheckedItems<DepartmentEntity>().ToList();

        public static DialogResult ShowDialog(IWin32Window owner, Guid templateId, bool hasSchedule)
        {
            using (var dialog = new CreateMenuOrdersDialog(templateId, hasSchedule))
            {
                return dialog.ShowDialog(owner);
            }
        }

        private void CreateOrders()
        {
            var chosen = Departments;
            if (chosen.Count == 0)
            {
                GuiUtil.ShowErrorMessage(this, SelectDepartmentsMessage);
                return;
            }

            // The end date is made exclusive: choosing day D gives the start of day D+1 as the
            // end.
            DateTime? to = dateTo.Checked ? dateTo.DateTime.Date.AddDays(1) : (DateTime?)null;
            // Because the end is exclusive, an end equal to the start is accepted (start 5, end 5
            // gives 6, which is greater than 5), and only an end before the start is rejected.
            if (to.HasValue && to.Value <= dateFrom.DateTime.Date)
            {
                GuiUtil.ShowErrorMessage(this, Resources.MenuChangeDocDateToCannotBeLessThanDateFrom);
                return;
            }

            var call = ServiceClientFactory.MenuService.CreateMenuOrdersFromTemplate(templateId, dateFrom.DateTime.Date, to, chosen);
            if (new AsyncCallHelper(this).Call(call))
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
