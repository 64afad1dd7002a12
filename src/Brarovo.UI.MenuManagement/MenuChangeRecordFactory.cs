/*
 * Picks the MenuChangeRecord subclass for the current back-office mode. It returns the Rms variant
 * when MultiDepartments reports RMS or single-department mode, otherwise the Chain variant when
 * VisualConfiguration reports a chain, and otherwise throws InvalidOperationException. The three
 * overloads differ only in what they pass on: no product size key, a key, or a key with items.
 */
using System;
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.UI.Common;

namespace Brarovo.UI.MenuManagement
{
    internal static class MenuChangeRecordFactory
    {
        private const string UnsupportedEdition = "Not supported BackOffice edition.";

        public static MenuChangeRecord Create(ICategoryProvider categoryProvider)
        {
            // The RMS or single-department check comes first, so when both flags are true the Rms
            // record wins.
            if(MultiDepartments.Instance.IsRmsOrSingleDepartmentMode)
                return new MenuChangeRecordRms(null, categoryProvider);

            if(VisualConfiguration.INSTANCE.IsChain)
                return new MenuChangeRecordChain(null, categoryProvider);

            // Reached only when neither mode applies.
            throw new InvalidOperationException(UnsupportedEdition);
        }

        public static MenuChangeRecord Create(ProductSizeComboKey productSizeKey, ICategoryProvider categoryProvider)
        {
            if(MultiDepartments.Instance.IsRmsOrSingleDepartmentMode)
                return new MenuChangeRecordRms(productSizeKey, categoryProvider);

            if(VisualConfiguration.INSTANCE.IsChain)
                return new MenuChangeRecordChain(productSizeKey, categoryProvider);

            throw new InvalidOperationException(UnsupportedEdition);
        }

        public static MenuChangeRecord Create(ProductSizeComboKey productSizeKey, ICollection<TreeMenuChangeDocumentItem> items, ICategoryProvider categoryProvider)
        {
            if(MultiDepartments.Instance.IsRmsOrSingleDepartmentMode)
                return new MenuChangeRecordRms(productSizeKey, items, categoryProvider);

            if(VisualConfiguration.INSTANCE.IsChain)
                return new MenuChangeRecordChain(productSizeKey, items, categoryProvider);

            throw new InvalidOperationException(UnsupportedEdition);
        }
    }
}
