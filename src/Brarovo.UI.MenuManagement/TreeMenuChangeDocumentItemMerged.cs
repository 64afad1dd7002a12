/*
 * Builds a copy of a menu change document item that compares by content. The constructor copies
 * the source item's fields, and Equals and GetHashCode then use one shared set of those fields, so
 * two copies with the same content are equal and hash alike.
 */
using System;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;

namespace Brarovo.UI.MenuManagement
{
	public class TreeMenuChangeDocumentItemMerged : TreeMenuChangeDocumentItem
	{
		/// <summary>
		/// The base constructor takes the source's core fields; the flags and container are copied
		/// after it, and the source's category entries are appended to this instance's lists.
		/// </summary>
		public TreeMenuChangeDocumentItemMerged(TreeMenuChangeDocumentItem item) : base(item.Id, item.Document, item.Num, item.Product, item.ProductSize, item.Combo, item.ComboSize, item.ComboGroup, item.Including, item.NewPrice, item.TaxCategory, item.CookingPlaceType)
        {
            IsDishOfDay = item.IsDishOfDay;
            IsFlyerProgram = item.IsFlyerProgram;
            ContainerId = item.ContainerId;
            IncludeForCategories.AddRange(item.IncludeForCategories);
            PricesForCategories.AddRange(item.PricesForCategories);
        }

		/// <summary>
		/// Compares content only: Id, Document and Num are not checked, so items with different
		/// ids, documents or numbers but the same settings are equal. The two category lists are
		/// compared through CollectionHelper.
		/// </summary>
		public bool Equals(TreeMenuChangeDocumentItemMerged other)
		{
			if (other == null) {
				return false;
			}
			
			if (this == other) {
				return true;
			}
			return Equals(other.Including, Including) && Equals(other.IsDishOfDay, IsDishOfDay) &&
			       Equals(other.IsFlyerProgram, IsFlyerProgram) && Equals(other.Product, Product) &&
			       Equals(other.ProductSize, ProductSize) && Equals(other.Combo, Combo) && Equals(other.ComboSize, ComboSize) &&
			       Equals(other.ComboGroup, ComboGroup) && Equals(other.NewPrice, NewPrice) &&
			       Equals(other.TaxCategory, TaxCategory) && Equals(other.CookingPlaceType, CookingPlaceType) &&
			       CollectionHelper.Equals(other.PricesForCategories, PricesForCategories) &&
			       CollectionHelper.Equals(other.IncludeForCategories, IncludeForCategories) &&
			       Equals(other.ContainerId, ContainerId);
		}

		public override bool Equals(object obj)
		{
			if (obj == null) {
				return false;
			}
			if (ReferenceEquals(this, obj)) {
				return true;
			}
			// The exact type check means a plain TreeMenuChangeDocumentItem, or a subclass, never
			// equals a merged item, even when every field matches.
			return obj.GetType() == typeof(TreeMenuChangeDocumentItemMerged) && Equals((TreeMenuChangeDocumentItemMerged) obj);
		}

		public override int GetHashCode()
		{
			// Each step multiplies by 397 and XORs in the next field's hash, wrapping on overflow,
			// with null or empty values adding 0. For example, a running value of 1 followed by a
			// null field gives 397. The fields match those in Equals, so equal items get equal
			// hashes.
			unchecked {
				var hashCode = Including.GetHashCode();
				hashCode = (hashCode*397) ^ (IsDishOfDay.HasValue ? IsDishOfDay.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ (IsFlyerProgram.HasValue ? IsFlyerProgram.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ Product.GetHashCode();
				hashCode = (hashCode*397) ^ (ProductSize != null ? ProductSize.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ (Combo != null ? Combo.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ (ComboSize != null ? ComboSize.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ (ComboGroup != null ? ComboGroup.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ (NewPrice.HasValue ? NewPrice.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ (TaxCategory != null ? TaxCategory.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ (CookingPlaceType != null ? CookingPlaceType.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ CollectionHelper.GetHashCode(PricesForCategories);
				hashCode = (hashCode*397) ^ CollectionHelper.GetHashCode(IncludeForCategories);
				hashCode = (hashCode*397) ^ (ContainerId.HasValue ? ContainerId.GetHashCode() : 0);
				return hashCode;
			}
		}
    }
}
