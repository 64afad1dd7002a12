using System.Collections.Generic;
using Brarovo.Common;

namespace Brarovo.UI.Common.Controls.Completion
{
    /// <summary>The items a completion editor offers, each with the text it shows.</summary>
    public interface ICompletionDataModel
    {
        IEnumerable<ValueWithDescription<object>> GetItems();
    }
}
