/*
 * Supplies completion entries as ValueWithDescription<object> values through one parameterless
 * call.
 */
using System.Collections.Generic;
using Brarovo.Common;

namespace Brarovo.UI.Common.Controls.Completion
{
    public interface ICompletionDataModel
    {
        IEnumerable<ValueWithDescription<object>> GetItems();
    }
}
