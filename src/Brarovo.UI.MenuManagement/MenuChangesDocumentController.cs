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

		public MenuChangesDocumentController(Guid documentId, MenuChangesDocumentEditor editor, BrarovoTextEdit docNumEditor, Dictionary<Product, decimal> productsFromInvoice, ICategoryProvider categoryProvider) : base(documentId, editor, docNumEditor, DocumentType.MENU_CHANGE, categoryProvider)
		{
			this.productsFromInvoice = productsFromInvoice;
		}

		public override AbstractDocument CreateNewDocument(string number)
		{
			return new TreeMenuChangeDocument(this.documentId, DateTime.Today, number, DocumentStatus.NEW, DateTimeServerConstants.MAX_DATE.DateTime);
		}

		public override void UpdateControllerByEditor()
		{
			bool isDocumentReadonly = this.Editor.IsDocumentReadonly;
			if (isDocumentReadonly)
			{
				this.Document = (TreeMenuChangeDocument)this.DocumentSavedCopy.DeepClone(this.DocumentSavedCopy.Id);
			}
			else
			{
				this.Document.DateIncoming = this.Editor.GetDateAppliedFrom();
				this.Document.DeletePreviousMenu = new bool?(this.Editor.GetDeletePreviousMenu());
				this.Document.Status = this.Editor.GetStatus();
				this.Document.DocumentNumber = this.Editor.GetDocumentNumber();
				this.Document.Schedule = this.Editor.GetSchedule();
				this.Document.Comment = this.Editor.GetComment();
				this.Document.ShortName = this.Editor.GetShortName();
				this.ApplyItemsChangesToDocument(BaseMenuChangesDocumentController.SelectCorrectRecords(this.Editor.Records).ToArray<MenuChangeRecord>());
			}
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
			this.Editor.SetChanges(false);
			this.Editor.RefreshRecords();
		}

		protected override bool ValidateDocument()
		{
			var tuple = (from item in this.Document.Items
			select new
			{
				item.Product,
				BadCategories = (from pair in item.IncludeForCategories
				where pair.Value && !item.PricesForCategories.ContainsKey(pair.Key)
				select pair.Key)
			}).FirstOrDefault(item => item.BadCategories.Any<ClientPriceCategory>());
			bool flag = tuple != null;
			if (flag)
			{
				throw new Brarovo.Framework.Common.BrarovoException(string.Format("Record '{0}' has its inclusion in category '{1}' turned on, but the price for that category is not set.", tuple.Product, tuple.BadCategories.First<ClientPriceCategory>()));
			}
			MenuChangeRecord[] array = (from @record in this.Editor.Records
			where !@record.IsEmptyRecord
			select @record).ToArray<MenuChangeRecord>();
			bool isEmpty = array.IsEmpty<MenuChangeRecord>();
			bool flag2 = isEmpty;
			bool result;
			if (flag2)
			{
				base.ShowErrorMessage(Resources.ErrorNoProductsInMenuChangeDocument, delegate()
				{
					this.Editor.SetFocusOnItems();
				});
				result = false;
			}
			else
			{
				bool flag3 = !this.ValidateOnInclusion(array);
				if (flag3)
				{
					result = false;
				}
				else
				{
					bool flag4 = this.editor.Records.Any((MenuChangeRecord @record) => @record.Product != null && @record.Product.ScaleOfProductOrModifierSchema != null && @record.Size == null);
					bool flag5 = flag4;
					if (flag5)
					{
						base.ShowErrorMessage(Resources.MenuChangeDocumentContainsProductsWithEmptySizesError, delegate()
						{
							this.Editor.SetFocusOnItems();
						});
						result = false;
					}
					else
					{
						bool flag6 = this.Document.NullableDateTo != null && this.Document.DateTo <= this.Document.DateIncoming;
						bool flag7 = flag6;
						if (flag7)
						{
							base.ShowErrorMessage(Resources.MenuChangeDocDateToCannotBeLessThanDateFrom, delegate()
							{
								this.Editor.SetFocusOnAppliedToDate();
							});
							result = false;
						}
						else
						{
							bool flag8 = this.Document.DateIncoming.Date < DateTime.Now.Date && this.Document.Status == DocumentStatus.PROCESSED;
							if (flag8)
							{
								bool flag9 = (this.Document.NullableDateTo == null && this.DocumentSavedCopy.NullableDateTo == null) || this.StatusOfDocumentSavedCopy != DocumentStatus.PROCESSED;
								if (flag9)
								{
									base.ShowErrorMessage(Resources.ErrorBadDateInMenuChangeDocument, delegate()
									{
										this.Editor.SetFocusOnAppliedFromDate();
									});
									return false;
								}
							}
							bool flag10 = this.Document.Schedule != null;
							if (flag10)
							{
								PeriodScheduleInfo periodScheduleInfo = EntityManager.INSTANCE.Get<DiscountPeriod>(this.Document.Schedule.Id.GetValueOrDefault()).ExtractPeriodScheduleInfo();
								bool flag11 = !this.Document.Schedule.Equals(periodScheduleInfo);
								if (flag11)
								{
									DialogResult dialogResult = GuiUtil.ShowExtraConfirmationDialog(this.editor, string.Format(Resources.MenuChangeDocScheduleChanged, this.Document.Schedule), Brarovo.GuiCommon.Properties.Resources.WarningMessageCaption, Resources.MenuChangeDocScheduleChangedChoiceYes, Resources.MenuChangeDocScheduleChangedChoiceNo, Brarovo.GuiCommon.Properties.Resources.CancelAction);
									bool flag12 = dialogResult == DialogResult.Yes;
									if (flag12)
									{
										this.Document.Schedule = periodScheduleInfo;
										this.editor.SetSchedule(periodScheduleInfo);
										this.Document.ShortName = this.editor.GetShortName();
									}
									else
									{
										bool flag13 = dialogResult == DialogResult.Cancel;
										if (flag13)
										{
											return false;
										}
									}
								}
							}
							bool flag14 = !this.CheckSameDayDocuments();
							if (flag14)
							{
								result = false;
							}
							else
							{
								bool flag15 = !this.CheckWithoutCookingPlaceProducts();
								if (flag15)
								{
									result = false;
								}
								else
								{
									bool flag16 = this.Document.Status == DocumentStatus.PROCESSED && !DocumentHelper.CheckDocumentDate(this.Editor, this.confirmableDocumentDateContainer);
									if (flag16)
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
			bool flag = records.All((MenuChangeRecord @record) => @record.HasNoDepartmentRecordsInDocument);
			bool flag2 = flag;
			bool result;
			if (flag2)
			{
				base.ShowErrorMessage(Resources.ErrorNoIncludedItemsInMenuChangeDocument, delegate()
				{
					this.Editor.SetFocusOnDepartmentTree();
				});
				result = false;
			}
			else
			{
				string text = (from @record in records
				where @record.HasNoDepartmentRecordsInDocument
				where @record.ProductSizeComboKey != null
				select @record.ProductSizeComboKey.ToString()).JoinWithDash(10);
				bool flag3 = !text.IsNullOrWhiteSpace();
				if (flag3)
				{
					string text2 = string.Format(Resources.SomeNotIncludedItemsInMenuChangeDocument, text);
					bool flag4 = GuiUtil.ShowConfirmationDialog(this.Editor, text2, Brarovo.GuiCommon.Properties.Resources.ContinueOperationActionCaption) != DialogResult.Yes;
					if (flag4)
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
