// Namespaces of DevExpress that the menu-order editor imports but takes no type from. A namespace of another assembly
// exists for the compiler only when a type is declared in it, so each holds an empty internal class.
namespace DevExpress.XtraBars.Docking { class Imported { } }
namespace DevExpress.XtraGrid.Editors { class Imported { } }
namespace DevExpress.XtraGrid.Repository { class Imported { } }
namespace DevExpress.XtraGrid.Views.Layout { class Imported { } }
