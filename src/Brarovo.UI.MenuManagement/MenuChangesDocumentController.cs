/*
 * Drives a menu-change document editor by moving data between the form and a
 * TreeMenuChangeDocument. UpdateControllerByEditor copies header fields and records into the
 * document, or restores the saved copy when the editor is read-only. UpdateEditorByController does
 * the reverse. ValidateDocument runs its checks in a fixed order: at the first failure it shows a
 * message, focuses the control at fault and returns false, and if all pass it defers to the base
 * validation. One check may ask the user and replace the document's schedule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Common.Db;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Odata;
using Brarovo.Framework.Data;
using Brarovo.Framework.Threading;
using Brarovo.Framework.UI.Common;
using Brarovo.Framework.UI.Common.Forms;
using Brarovo.Framework.UI.Common.Helpers;
using Brarovo.Framework.Ui.Common.Local;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.DocumentManager.Printing;
using Brarovo.UI.DocumentManager.Summary;
using Brarovo.UI.DocumentManager.Weighing;
using Brarovo.UI.Nomenclature.Forms;
using Brarovo.UI.Properties;
using Brarovo.UI.Security;
using Brarovo.UI.Utils;

namespace Brarovo.UI.MenuManagement
{
	public class MenuChangesDocumentController : BaseMenuChangesDocumentController
	{
		public MenuChangesDocumentController(Guid documentId, MenuChangesDocumentEditor editor, BaseEdit docNumEditor, ICategoryProvider categoryProvider) : base(documentId, editor, docNumEditor, DocumentType.MENU_CHANGE, categoryProvider)
		{
		}

		/// <summary>
		/// Same as the first constructor, except that it also keeps the product-to-value map passed
		/// in productsFromInvoice.
		/// </summary>
		public MenuChangesDocumentController(Guid documentId, MenuChangesDocumentEditor editor, BrarovoTextEdit docNumEditor, Dictionary<Product, decimal> productsFromInvoice, ICategoryProvider categoryProvider) : base(documentId, editor, docNumEditor, DocumentType.MENU_CHANGE, categoryProvider)
		{
			this.productsFromInvoice = productsFromInvoice;
		}

		public override AbstractDocument CreateNewDocument(string number)
		{
			// A new document is dated today, has status NEW, and uses the server maximum date
			// constant as its end date.
			return new TreeMenuChangeDocument(this.documentId, DateTime.Today, number, DocumentStatus.NEW, DateTimeServerConstants.MAX_DATE.DateTime);
		}

		public override void UpdateControllerByEditor()
		{
			// In read-only mode, edits are discarded by replacing the document with a deep clone
			// of the saved copy under the same Id.
			if (this.Editor.IsDocumentReadonly)
			{
				this.Document = (TreeMenuChangeDocument)this.DocumentSavedCopy.DeepClone(this.DocumentSavedCopy.Id);
			}
			else
			{
				this.Document.DateIncoming = this.Editor.GetDateAppliedFrom();
				this.Document.DeletePreviousMenu = this.Editor.GetDeletePreviousMenu();
				this.Document.Status = this.Editor.GetStatus();
				this.Document.DocumentNumber = this.Editor.GetDocumentNumber();
				this.Document.Schedule = this.Editor.GetSchedule();
				this.Document.Comment = this.Editor.GetComment();
				this.Document.ShortName = this.Editor.GetShortName();
				// Only records passed by SelectCorrectRecords are written back into the document.
				this.ApplyItemsChangesToDocument(BaseMenuChangesDocumentController.SelectCorrectRecords(this.Editor.Records).ToArray());
			}
			// This runs in both branches, so the end date is taken from the editor even when the
			// document is read-only.
			this.Document.NullableDateTo = this.Editor.GetDateAppliedTo();
		}

		public override void UpdateEditorByController()
		{
			this.Editor.SetDocumentNumber(this.Document.DocumentNumber);
			this.Editor.SetDateAppliedFrom(this.Document.DateIncoming);
			this.Editor.SetDateAppliedTo(this.Document.NullableDateTo);
			this.Editor.SetStatus(this.Document.Status);
			this.Editor.SetDeletePreviousMenu(this.Document.DeletePreviousMenu.GetValueOrDefault());
			this.Editor.SetSchedule(this.Document.Schedule);
			this.Editor.SetComment(this.Document.Comment);
			this.Editor.SetShortName(this.Document.ShortName);
			this.Editor.SetItems(this.GetRecordsByDocument(), this.Document.Status == DocumentStatus.NEW);
			// Called after every setter so that the values just loaded are not left marked as
			// changes.
			this.Editor.SetChanges(false);
			this.Editor.RefreshRecords();
		}

		protected override bool ValidateDocument()
		{
			// Finds the first item that has a category switched on but no price for it. For
			// example, includes {X:true} with no price for X matches. This check throws an
			// exception instead of showing a message.
			var itemWithBadCategories = (from item in this.Document.Items
			select new
			{
				item.Product,
				BadCategories = (from pair in item.IncludeForCategories
				where pair.Value && !item.PricesForCategories.ContainsKey(pair.Key)
				select pair.Key)
			}).FirstOrDefault(item => item.BadCategories.Any());
			if (itemWithBadCategories != null)
			{
				throw new Brarovo.Framework.Common.BrarovoException(string.Format("Record '{0}' has its inclusion in category '{1}' turned on, but the price for that category is not set.", itemWithBadCategories.Product, itemWithBadCategories.BadCategories.First()));
			}
			MenuChangeRecord[] nonEmptyRecords = (from record in this.Editor.Records
			where !record.IsEmptyRecord
			select record).ToArray();
			bool result;
			if (nonEmptyRecords.IsEmpty())
			{
				base.ShowErrorMessage(Resources.ErrorNoProductsInMenuChangeDocument, delegate()
				{
					this.Editor.SetFocusOnItems();
				});
				result = false;
			}
			else
			{
				if (!this.ValidateOnInclusion(nonEmptyRecords))
				{
					result = false;
				}
				else
				{
					// Products with a scale (ScaleOfProductOrModifierSchema) must have a size
					// chosen.
					if (this.editor.Records.Any(record => record.Product != null && record.Product.ScaleOfProductOrModifierSchema != null && record.Size == null))
					{
						base.ShowErrorMessage(Resources.MenuChangeDocumentContainsProductsWithEmptySizesError, delegate()
						{
							this.Editor.SetFocusOnItems();
						});
						result = false;
					}
					else
					{
						// Equal start and end dates fail as well, since the end must be strictly
						// after the start.
						if (this.Document.NullableDateTo != null && this.Document.DateTo <= this.Document.DateIncoming)
						{
							base.ShowErrorMessage(Resources.MenuChangeDocDateToCannotBeLessThanDateFrom, delegate()
							{
								this.Editor.SetFocusOnAppliedToDate();
							});
							result = false;
						}
						else
						{
							// A processed document starting before today is rejected if neither it
							// nor its saved copy has an end date, or if the saved copy was not
							// already processed.
							if (this.Document.DateIncoming.Date < DateTime.Now.Date && this.Document.Status == DocumentStatus.PROCESSED)
							{
								if ((this.Document.NullableDateTo == null && this.DocumentSavedCopy.NullableDateTo == null) || this.StatusOfDocumentSavedCopy != DocumentStatus.PROCESSED)
								{
									base.ShowErrorMessage(Resources.ErrorBadDateInMenuChangeDocument, delegate()
									{
										this.Editor.SetFocusOnAppliedFromDate();
									});
									return false;
								}
							}
							if (this.Document.Schedule != null)
							{
								// The stored schedule is compared with the current state of its
								// discount period. On a mismatch, Yes takes the current schedule
								// and reloads the short name from the editor, No keeps the stored
								// one and goes on, and Cancel stops validation.
								PeriodScheduleInfo periodScheduleInfo = EntityManager.INSTANCE.Get<DiscountPeriod>(this.Document.Schedule.Id.GetValueOrDefault()).ExtractPeriodScheduleInfo();
								if (!this.Document.Schedule.Equals(periodScheduleInfo))
								{
									DialogResult dialogResult = GuiUtil.ShowExtraConfirmationDialog(this.editor, string.Format(Resources.MenuChangeDocScheduleChanged, this.Document.Schedule), Brarovo.GuiCommon.Properties.Resources.WarningMessageCaption, Resources.MenuChangeDocScheduleChangedChoiceYes, Resources.MenuChangeDocScheduleChangedChoiceNo, Brarovo.GuiCommon.Properties.Resources.CancelAction);
									if (dialogResult == DialogResult.Yes)
									{
										this.Document.Schedule = periodScheduleInfo;
										this.editor.SetSchedule(periodScheduleInfo);
										this.Document.ShortName = this.editor.GetShortName();
									}
									else
									{
										if (dialogResult == DialogResult.Cancel)
										{
											return false;
										}
									}
								}
							}
							if (!this.CheckSameDayDocuments())
							{
								result = false;
							}
							else
							{
								if (!this.CheckWithoutCookingPlaceProducts())
								{
									result = false;
								}
								else
								{
									// The document date check is made only for processed
									// documents.
									if (this.Document.Status == DocumentStatus.PROCESSED && !DocumentHelper.CheckDocumentDate(this.Editor, this.confirmableDocumentDateContainer))
									{
										result = false;
									}
									else
									{
										result = base.ValidateDocument();
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		private bool ValidateOnInclusion(IReadOnlyCollection<MenuChangeRecord> records)
		{
			bool result;
			// Fails outright when no record is in any department of the document.
			if (records.All(record => record.HasNoDepartmentRecordsInDocument))
			{
				base.ShowErrorMessage(Resources.ErrorNoIncludedItemsInMenuChangeDocument, delegate()
				{
					this.Editor.SetFocusOnDepartmentTree();
				});
				result = false;
			}
			else
			{
				// Otherwise the keys of the records with no department are joined for the prompt,
				// and records without a key are left out of the list. Any answer other than Yes
				// stops validation.
				string notIncludedItems = (from record in records
				where record.HasNoDepartmentRecordsInDocument
				where record.ProductSizeComboKey != null
				select record.ProductSizeComboKey.ToString()).JoinWithDash(10);
				if (!notIncludedItems.IsNullOrWhiteSpace())
				{
					string message = string.Format(Resources.SomeNotIncludedItemsInMenuChangeDocument, notIncludedItems);
					if (GuiUtil.ShowConfirmationDialog(this.Editor, message, Brarovo.GuiCommon.Properties.Resources.ContinueOperationActionCaption) != DialogResult.Yes)
					{
						return false;
					}
				}
				result = true;
			}
			return result;
		}
	}
}
