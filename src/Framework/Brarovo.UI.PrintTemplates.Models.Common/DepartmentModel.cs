/*
 * Plain name and address pair describing a department.
 */
namespace Brarovo.UI.PrintTemplates.Models.Common
{
    public class DepartmentModel
    {
        public string Name { get; set; }

        public string Address { get; set; }
    }
}
