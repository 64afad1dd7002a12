// Namespaces of DevExpress that the menu-order editor imports but takes no type from. A namespace exists in C# only when a
// type is declared in it, so each gets an empty internal class; nothing uses them.
namespace DevExpress.XtraBars.Docking
{
    internal static class ImportedNamespace
    {
    }
}

namespace DevExpress.XtraGrid.Editors
{
    internal static class ImportedNamespace
    {
    }
}

namespace DevExpress.XtraGrid.Repository
{
    internal static class ImportedNamespace
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class ImportedNamespace
    {
    }
}
