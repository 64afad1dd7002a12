/*
 * Rebuilds menu change records from clipboard row dictionaries, passing each through the category
 * provider given at construction.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridClipboard;
using Brarovo.Framework.Common;

namespace Brarovo.UI.MenuManagement
{
    public class MenuChangeRecordClipboardDataLoader : BrarovoGridClipboardDataLoader
    {
        private readonly ICategoryProvider categoryProvider;

        public MenuChangeRecordClipboardDataLoader([NotNull] ICategoryProvider categoryProvider)
        {
            this.categoryProvider = categoryProvider;
        }

        protected override object CreateObject(Type gridDataSourceType, Dictionary<string, object> recordData)
        {
            // Each row dictionary must hold a MenuChangeClipboardRecord under the former's key; a
            // missing key or another type there throws instead of returning.
            return ((MenuChangeClipboardRecord)recordData[MenuChangeRecordClipboardDataFormer.ClipboardRecordKey])
                .ToMenuChangeRecord(categoryProvider);
        }
    }
}
