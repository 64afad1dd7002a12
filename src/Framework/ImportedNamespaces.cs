namespace Brarovo.Common.Db
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Common.Extensions
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Data.Objects
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Common.Collections
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Common.EnumExtensions
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Common.Localization
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Common.Min
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Common.Ui
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Data.Common
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Data.Core
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Data.Proxies
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.Common.Data.Matching
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.Common.Odata
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.MvpInterfaces
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.Threading
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.UI.Common.Forms
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.UI.Common.Helpers
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.Ui.Common.Local
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.Utils
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.PrintTemplates
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.PrintTemplates.Data
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.StoreCommon
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.ChangeHistory
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.Controls.DistributionPriceEditor
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.Controls.Grid
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.Controls.Grid.Repository
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.Controls.ScheduledEditing
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.Controls.ScheduledEditing.Schedule
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.Documents
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.MVP
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.Security
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.Security.Roles
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.SystemResources
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.DocumentManager
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.DocumentManager.Printing
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.DocumentManager.Summary
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.DocumentManager.Weighing
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Item
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Nomenclature.Forms
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Nomenclature.Products.Modifiers
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.SaleManagement
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Security
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.Win
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Core.Application
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.GuiCommon
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.ClientStorage
{
    internal static class ImportedNamespace
    {
    }
}

namespace StoreCommon.Gui
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.Remote.ApiExceptions
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.Remote.Json
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.Remote.Navigation
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.UI.ReportUtils.Models
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Framework.Attributes.DataBinding
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.Licensing
{
    internal static class ImportedNamespace
    {
    }
}

namespace Brarovo.UI.Common.Nomenclature
{
    internal static class ImportedNamespace
    {
    }
}
