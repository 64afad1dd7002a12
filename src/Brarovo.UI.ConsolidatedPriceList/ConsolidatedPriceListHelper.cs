/*
 * Supplies the orderings used to sort departments, client price categories and product groups,
 * plus a display name for a category. Departments compare by local name with the default string
 * comparer. Categories and product groups go through the completion sorting comparer, keyed on
 * NameLocal and sorting by name.
 */
namespace Brarovo.UI.ConsolidatedPriceList {
	internal static class ConsolidatedPriceListHelper {
		private class InternalDepartmentComparer : System.Collections.Generic.IComparer<Brarovo.Data.DepartmentEntity> {
			public int Compare(Brarovo.Data.DepartmentEntity x, Brarovo.Data.DepartmentEntity y) {
				// Comparer<string>.Default is culture-sensitive and puts a null name first; a null
				// department itself throws.
				return System.Collections.Generic.Comparer<string>.Default.Compare(x.NameLocal, y.NameLocal);
			}
		}

		public static System.Collections.Generic.IComparer<Brarovo.Data.DepartmentEntity> DepartmentComparer {
			// Each read returns a new, stateless comparer.
			get { return new InternalDepartmentComparer(); }
		}

		public static System.Collections.Generic.IComparer<Brarovo.Data.ClientPriceCategory> CategoryComparer {
			get {
				// The key selector casts items back to ClientPriceCategory, so this comparer only
				// suits categories.
				Brarovo.UI.Common.Controls.Completion.CompletionDataSorting<Brarovo.Data.ClientPriceCategory> completionSorting =
					new Brarovo.UI.Common.Controls.Completion.CompletionDataSorting<Brarovo.Data.ClientPriceCategory>(item => ((Brarovo.Data.ClientPriceCategory)item).NameLocal, Brarovo.UI.Common.Controls.Completion.CompletionSortOrder.ByName, true);
				return new Brarovo.UI.Common.Controls.Completion.BrarovoCompletionSortingComparer<Brarovo.Data.ClientPriceCategory>(new System.Collections.Generic.List<Brarovo.UI.Common.Controls.Completion.CompletionDataSorting<Brarovo.Data.ClientPriceCategory>> { completionSorting });
			}
		}

		public static System.Collections.Generic.IComparer<Brarovo.Data.ProductGroup> ProductGroupComparer {
			get {
				Brarovo.UI.Common.Controls.Completion.CompletionDataSorting<Brarovo.Data.ProductGroup> completionSorting =
					new Brarovo.UI.Common.Controls.Completion.CompletionDataSorting<Brarovo.Data.ProductGroup>(item => ((Brarovo.Data.ProductGroup)item).NameLocal, Brarovo.UI.Common.Controls.Completion.CompletionSortOrder.ByName, true);
				return new Brarovo.UI.Common.Controls.Completion.BrarovoCompletionSortingComparer<Brarovo.Data.ProductGroup>(new System.Collections.Generic.List<Brarovo.UI.Common.Controls.Completion.CompletionDataSorting<Brarovo.Data.ProductGroup>> { completionSorting });
			}
		}

		public static string CategoryName(this Brarovo.Data.ClientPriceCategory category) {
			// Extension method: a null category is captioned as the base price list, the same null
			// that ConsolidatedPriceListItem stores and matches for it.
			return category == null ? Brarovo.UI.Properties.Resources.BasePriceList : category.NameLocal;
		}
	}
}
