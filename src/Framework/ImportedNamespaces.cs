// Namespaces that files of the first commit import but take no type from. A namespace exists in C# only when a type
// is declared in it, so each gets an empty internal class; nothing uses them.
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
