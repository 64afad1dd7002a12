namespace Brarovo.UI.PrintTemplates.Models.Common
{
    /// <summary>A department as the user's print templates see it.</summary>
    public class DepartmentModel
    {
        public string Name { get; set; }

        public string Address { get; set; }
    }
}
