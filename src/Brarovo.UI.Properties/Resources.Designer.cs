namespace Brarovo.UI.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static string AddProductsDialogEmptyProductCategories =>
            ResourceManager.GetString("AddProductsDialogEmptyProductCategories", resourceCulture);

        internal static string AddProductsDialogTopProductGroup => ResourceManager.GetString("AddProductsDialogTopProductGroup", resourceCulture);

        internal static string BaseMenuChangesDocumentControllerInternalErrorDuringPricingForClientPriceCategory =>
            ResourceManager.GetString(
                "BaseMenuChangesDocumentControllerInternalErrorDuringPricingForClientPriceCategory", resourceCulture);

        internal static string BaseMenuChangesDocumentControllerSameNumbersInBasicPriceAndNewPriceExpected =>
            ResourceManager.GetString("BaseMenuChangesDocumentControllerSameNumbersInBasicPriceAndNewPriceExpected",
                resourceCulture);

        internal static string BasePriceList => ResourceManager.GetString("BasePriceList", resourceCulture);

        internal static string CategoryTabCaption => ResourceManager.GetString("CategoryTabCaption", resourceCulture);

        internal static string ChangesWillBeSavedBeforeForceUploadConfirmMessage => ResourceManager.GetString(
            "ChangesWillBeSavedBeforeForceUploadConfirmMessage", resourceCulture);

        internal static string ClearNomenclatureInMask => ResourceManager.GetString("ClearNomenclatureInMask", resourceCulture);

        internal static Bitmap close => (Bitmap) ResourceManager.GetObject("close", resourceCulture);

        internal static string ColumnCaptionCost => ResourceManager.GetString("ColumnCaptionCost", resourceCulture);

        internal static string ColumnCaptionMarkUp => ResourceManager.GetString("ColumnCaptionMarkUp", resourceCulture);

        internal static string ColumnCaptionProduct => ResourceManager.GetString("ColumnCaptionProduct", resourceCulture);

        internal static string ColumnCaptionProductGroup => ResourceManager.GetString("ColumnCaptionProductGroup", resourceCulture);

        internal static string ColumnCaptionProductNumber => ResourceManager.GetString("ColumnCaptionProductNumber", resourceCulture);

        internal static string ConsolidatedPriceList => ResourceManager.GetString("ConsolidatedPriceList", resourceCulture);

        internal static string ConsolidatedPriceListBuilding => ResourceManager.GetString("ConsolidatedPriceListBuilding", resourceCulture);

        internal static string ConsolidatedPriceListTabCaption => ResourceManager.GetString("ConsolidatedPriceListTabCaption", resourceCulture);

        internal static string CopyToClipboard => ResourceManager.GetString("CopyToClipboard", resourceCulture);

        internal static string DeletedProductWontBeExported => ResourceManager.GetString("DeletedProductWontBeExported", resourceCulture);

        internal static string DeleteExternalGroupAllert => ResourceManager.GetString("DeleteExternalGroupAllert", resourceCulture);

        internal static string DeleteExternalGroupAllertTitle => ResourceManager.GetString("DeleteExternalGroupAllertTitle", resourceCulture);

        internal static Bitmap Down => (Bitmap) ResourceManager.GetObject("Down", resourceCulture);

        internal static string ErrorBadDateInMenuChangeDocument => ResourceManager.GetString("ErrorBadDateInMenuChangeDocument", resourceCulture);

        internal static string ErrorMenuChangeDocAlreadyExists => ResourceManager.GetString("ErrorMenuChangeDocAlreadyExists", resourceCulture);

        internal static string ErrorMessageNoCategories => ResourceManager.GetString("ErrorMessageNoCategories", resourceCulture);

        internal static string ErrorMessageNoDepartments => ResourceManager.GetString("ErrorMessageNoDepartments", resourceCulture);

        internal static string ErrorNoIncludedItemsInMenuChangeDocument => ResourceManager.GetString("ErrorNoIncludedItemsInMenuChangeDocument",
            resourceCulture);

        internal static string ErrorNoProductsInMenuChangeDocument => ResourceManager.GetString("ErrorNoProductsInMenuChangeDocument",
            resourceCulture);

        internal static string ErrorSameDayDocumentsProcessedProductsForFollowingProducts =>
            ResourceManager.GetString("ErrorSameDayDocumentsProcessedProductsForFollowingProducts", resourceCulture);

        internal static string ExcelExportControlMaxColumnErrorMessage => ResourceManager.GetString("ExcelExportControlMaxColumnErrorMessage",
            resourceCulture);

        internal static string ExcelExportControlNoDataForExport => ResourceManager.GetString("ExcelExportControlNoDataForExport", resourceCulture);

        internal static string ExcludedProductWontBeExported => ResourceManager.GetString("ExcludedProductWontBeExported", resourceCulture);

        internal static string ExternalHierarchyAllUnsavedDataWillBeDisposed => ResourceManager.GetString("ExternalHierarchyAllUnsavedDataWillBeDisposed",
            resourceCulture);

        internal static string ExternalHierarchyDeleteItem => ResourceManager.GetString("ExternalHierarchyDeleteItem", resourceCulture);

        internal static string ExternalHierarchyGroupIsNotSelected => ResourceManager.GetString("ExternalHierarchyGroupIsNotSelected", resourceCulture);

        internal static string ExternalHierarchyGroupNameIsNotDefined => ResourceManager.GetString("ExternalHierarchyGroupNameIsNotDefined",
            resourceCulture);

        internal static string ExternalHierarchyGroupWithSuchNameAlreadyExists => ResourceManager.GetString("ExternalHierarchyGroupWithSuchNameAlreadyExists",
            resourceCulture);

        internal static string ExternalHierarchyParentGroupIsNotDefined => ResourceManager.GetString("ExternalHierarchyParentGroupIsNotDefined",
            resourceCulture);

        internal static string ExternalHierarchySaveDataBeforeClose => ResourceManager.GetString("ExternalHierarchySaveDataBeforeClose", resourceCulture);

        internal static string ExternalHierarchySucessfullyUploaded => ResourceManager.GetString("ExternalHierarchySucessfullyUploaded", resourceCulture);

        internal static string ExternalHierarchyUnableToAddGroupToItself => ResourceManager.GetString("ExternalHierarchyUnableToAddGroupToItself",
            resourceCulture);

        internal static string ExternalHierarchyUnableToAddItems => ResourceManager.GetString("ExternalHierarchyUnableToAddItems", resourceCulture);

        internal static string IncludeTextFalse => ResourceManager.GetString("IncludeTextFalse", resourceCulture);

        internal static string IncludeTextInherit => ResourceManager.GetString("IncludeTextInherit", resourceCulture);

        internal static string IncludeTextTrue => ResourceManager.GetString("IncludeTextTrue", resourceCulture);

        internal static string ManuTemplateGridTabCaption => ResourceManager.GetString("ManuTemplateGridTabCaption", resourceCulture);

        internal static string MenuChangeDocDateToCannotBeLessThanDateFrom => ResourceManager.GetString("MenuChangeDocDateToCannotBeLessThanDateFrom",
            resourceCulture);

        internal static string MenuChangeDocScheduleChanged => ResourceManager.GetString("MenuChangeDocScheduleChanged", resourceCulture);

        internal static string MenuChangeDocScheduleChangedChoiceNo => ResourceManager.GetString("MenuChangeDocScheduleChangedChoiceNo", resourceCulture);

        internal static string MenuChangeDocScheduleChangedChoiceYes => ResourceManager.GetString("MenuChangeDocScheduleChangedChoiceYes", resourceCulture);

        internal static string MenuChangeDocumentContainsProductsWithEmptySizesError => ResourceManager.GetString(
            "MenuChangeDocumentContainsProductsWithEmptySizesError", resourceCulture);

        internal static string MenuChangeRecordAttachedRecordsMustBeOfCorrectProduct => ResourceManager.GetString(
            "MenuChangeRecordAttachedRecordsMustBeOfCorrectProduct", resourceCulture);

        internal static string MenuChangesDocumentEditorAddModifiersIfNeed => ResourceManager.GetString(
            "MenuChangesDocumentEditorAddModifiersIfNeed", resourceCulture);

        internal static string MenuChangesDocumentEditorAttentionMessageCaption => ResourceManager.GetString(
            "MenuChangesDocumentEditorAttentionMessageCaption", resourceCulture);

        internal static string MenuChangesDocumentEditorDocumentHasBeenChanged => ResourceManager.GetString(
            "MenuChangesDocumentEditorDocumentHasBeenChanged", resourceCulture);

        internal static string MenuChangesDocumentEditorDocumentMustBeEmpty => ResourceManager.GetString(
            "MenuChangesDocumentEditorDocumentMustBeEmpty", resourceCulture);

        internal static string MenuChangesDocumentEditorDoNotSell => ResourceManager.GetString("MenuChangesDocumentEditorDoNotSell", resourceCulture);

        internal static string MenuChangesDocumentEditorElementsNotSelected => ResourceManager.GetString("MenuChangesDocumentEditorElementsNotSelected",
            resourceCulture);

        internal static string MenuChangesDocumentEditorGoodsMove => ResourceManager.GetString("MenuChangesDocumentEditorGoodsMove", resourceCulture);

        internal static string MenuChangesDocumentEditorMakeEmergencyUnloading => ResourceManager.GetString(
            "MenuChangesDocumentEditorMakeEmergencyUnloading", resourceCulture);

        internal static string MenuChangesDocumentEditorNoChangesInMenu => ResourceManager.GetString("MenuChangesDocumentEditorNoChangesInMenu", resourceCulture);

        internal static string MenuChangesDocumentEditorNotOnSale => ResourceManager.GetString("MenuChangesDocumentEditorNotOnSale", resourceCulture);

        internal static string MenuChangesDocumentEditorSelectElements => ResourceManager.GetString("MenuChangesDocumentEditorSelectElements",
            resourceCulture);

        internal static string MenuChangesDocumentEditorSelectOneCompany => ResourceManager.GetString("MenuChangesDocumentEditorSelectOneCompany",
            resourceCulture);

        internal static string MenuChangesDocumentEditorSkippedOnPasteRecords => ResourceManager.GetString(
            "MenuChangesDocumentEditorSkippedOnPasteRecords", resourceCulture);

        internal static string MenuChangesDocumentManagerApplyDate => ResourceManager.GetString("MenuChangesDocumentManagerApplyDate", resourceCulture);

        internal static string MenuChangesDocumentManagerCopyAsCaption => ResourceManager.GetString("MenuChangesDocumentManagerCopyAsCaption",
            resourceCulture);

        internal static string MenuChangesDocumentManagerCopyToAnotherDepartment => ResourceManager.GetString(
            "MenuChangesDocumentManagerCopyToAnotherDepartment", resourceCulture);

        internal static string MenuChangesDocumentManagerDeleted => ResourceManager.GetString("MenuChangesDocumentManagerDeleted", resourceCulture);

        internal static string MenuChangesDocumentManagerNewOrder => ResourceManager.GetString("MenuChangesDocumentManagerNewOrder", resourceCulture);

        internal static string MenuChangesDocumentManagerTraders => ResourceManager.GetString("MenuChangesDocumentManagerTraders", resourceCulture);

        internal static string MenuChangesDocumentManagerWorks => ResourceManager.GetString("MenuChangesDocumentManagerWorks", resourceCulture);

        internal static string MenuChangesDocumentTabCaption => ResourceManager.GetString("MenuChangesDocumentTabCaption", resourceCulture);

        internal static string MenuReportControlExcel => ResourceManager.GetString("MenuReportControlExcel", resourceCulture);

        internal static string MenuReportControlPrint => ResourceManager.GetString("MenuReportControlPrint", resourceCulture);

        internal static string MenuReportControlPrintPriceTag => ResourceManager.GetString("MenuReportControlPrintPriceTag", resourceCulture);

        internal static string MenuReportControlWithoutSchedule => ResourceManager.GetString("MenuReportControlWithoutSchedule", resourceCulture);

        internal static string MenuReportPriceByProductCard => ResourceManager.GetString("MenuReportPriceByProductCard", resourceCulture);

        internal static string MenuReportTabCaption => ResourceManager.GetString("MenuReportTabCaption", resourceCulture);

        internal static string MenuTemplateCopyMark => ResourceManager.GetString("MenuTemplateCopyMark", resourceCulture);

        internal static string MenuTemplateCreateOrdersResult => ResourceManager.GetString("MenuTemplateCreateOrdersResult", resourceCulture);

        internal static string MenuTemplateFormAddModifiersIfNeeded => ResourceManager.GetString("MenuTemplateFormAddModifiersIfNeeded", resourceCulture);

        internal static string MenuTemplateFormCheckDuplicateError => ResourceManager.GetString("MenuTemplateFormCheckDuplicateError", resourceCulture);

        internal static string MenuTemplateFormCheckNotUniqueRecords => ResourceManager.GetString("MenuTemplateFormCheckNotUniqueRecords", resourceCulture);

        internal static string MenuTemplateFormDeleteRecords => ResourceManager.GetString("MenuTemplateFormDeleteRecords", resourceCulture);

        internal static string MenuTemplateFormDuplicateRecordToolTip => ResourceManager.GetString("MenuTemplateFormDuplicateRecordToolTip", resourceCulture);

        internal static string MenuTemplateFormEmptyItemsError => ResourceManager.GetString("MenuTemplateFormEmptyItemsError", resourceCulture);

        internal static string MenuTemplateFormEmptyItemsProdutError => ResourceManager.GetString("MenuTemplateFormEmptyItemsProdutError", resourceCulture);

        internal static string MenuTemplateFormEmptyNameError => ResourceManager.GetString("MenuTemplateFormEmptyNameError", resourceCulture);

        internal static string MenuTemplateFormEmptyPeriodError => ResourceManager.GetString("MenuTemplateFormEmptyPeriodError", resourceCulture);

        internal static string MenuTemplateFormEmptySizeToolTip => ResourceManager.GetString("MenuTemplateFormEmptySizeToolTip", resourceCulture);

        internal static string MenuTemplateFormRefreshWarning => ResourceManager.GetString("MenuTemplateFormRefreshWarning", resourceCulture);

        internal static string MenuTemplateGridDeleteButton => ResourceManager.GetString("MenuTemplateGridDeleteButton", resourceCulture);

        internal static string MenuTemplateGridRestoreButton => ResourceManager.GetString("MenuTemplateGridRestoreButton", resourceCulture);

        internal static string ModifierSchemaProductsWontBeExported => ResourceManager.GetString("ModifierSchemaProductsWontBeExported", resourceCulture);

        internal static string NewMenuChangeDocCaption => ResourceManager.GetString("NewMenuChangeDocCaption", resourceCulture);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("Brarovo.UI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static string PriceCategoriesManagerDeletePriceCategoryConfirmation => ResourceManager.GetString("PriceCategoriesManagerDeletePriceCategoryConfirmation",
            resourceCulture);

        internal static string PriceCategoriesManagerPresenterDeletingIsPossibleForSelectedRecords => ResourceManager.GetString(
            "PriceCategoriesManagerPresenterDeletingIsPossibleForSelectedRecords", resourceCulture);

        internal static string PriceCategoriesManagerPresenterEditCommandIsPossibleOnlyForOneRecord => ResourceManager.GetString(
            "PriceCategoriesManagerPresenterEditCommandIsPossibleOnlyForOneRecord", resourceCulture);

        internal static string PriceCategoriesManagerPresenterRecoveryIsPossibleForSelectedRecords => ResourceManager.GetString(
            "PriceCategoriesManagerPresenterRecoveryIsPossibleForSelectedRecords", resourceCulture);

        internal static string PriceCategoriesManagerRestorePriceCategoryConfirmation => ResourceManager.GetString("PriceCategoriesManagerRestorePriceCategoryConfirmation",
            resourceCulture);

        internal static string PriceCategoriesManagerTabCaption => ResourceManager.GetString("PriceCategoriesManagerTabCaption", resourceCulture);

        internal static string PriceCategoryEditorCaptionForNewCategory => ResourceManager.GetString("PriceCategoryEditorCaptionForNewCategory",
            resourceCulture);

        internal static string PriceCategoryEditorCaptionWhileEditing => ResourceManager.GetString("PriceCategoryEditorCaptionWhileEditing", resourceCulture);

        internal static string PriceCategoryEditorValidationMessageForInvalidCategoryName => ResourceManager.GetString(
            "PriceCategoryEditorValidationMessageForInvalidCategoryName", resourceCulture);

        internal static string PriceCategoryEditorValidationMessageForInvalidCode => ResourceManager.GetString("PriceCategoryEditorValidationMessageForInvalidCode",
            resourceCulture);

        internal static string PriceCategoryEditorValidationMessageForInvalidDiscountType => ResourceManager.GetString(
            "PriceCategoryEditorValidationMessageForInvalidDiscountType", resourceCulture);

        internal static string PriceCategoryEditorValidationMessageForInvalidDiscountValue => ResourceManager.GetString(
            "PriceCategoryEditorValidationMessageForInvalidDiscountValue", resourceCulture);

        internal static string PriceCategoryEditorValidationMessageForInvalidDiscountValueFormatString => ResourceManager.GetString(
            "PriceCategoryEditorValidationMessageForInvalidDiscountValueFormatString", resourceCulture);

        internal static string PriceColumn => ResourceManager.GetString("PriceColumn", resourceCulture);

        internal static string PriceColumnBase => ResourceManager.GetString("PriceColumnBase", resourceCulture);

        internal static string PriceReportHelperPrepareToPrintPriceList => ResourceManager.GetString("PriceReportHelperPrepareToPrintPriceList",
            resourceCulture);

        internal static string PriceReportHelperRetrievesPrices => ResourceManager.GetString("PriceReportHelperRetrievesPrices", resourceCulture);

        internal static string PriceReportPrintFormPriceCategoryInfoForBasePriceList => ResourceManager.GetString("PriceReportPrintFormPriceCategoryInfoForBasePriceList",
            resourceCulture);

        internal static string PriceTagsFormPriceIsZero => ResourceManager.GetString("PriceTagsFormPriceIsZero", resourceCulture);

        internal static string PricingStrategyParamsDialogValidationMessageForInvalidDiscountType => ResourceManager.GetString(
            "PricingStrategyParamsDialogValidationMessageForInvalidDiscountType", resourceCulture);

        internal static string PricingStrategyParamsDialogValidationMessageForInvalidDiscountValueFormatString => ResourceManager.GetString(
            "PricingStrategyParamsDialogValidationMessageForInvalidDiscountValueFormatString", resourceCulture);

        internal static string PricingStrategyParamsDialogValidationMessageForInvalidPrecisionValue => ResourceManager.GetString(
            "PricingStrategyParamsDialogValidationMessageForInvalidPrecisionValue", resourceCulture);

        internal static string ReportTypeByCategory => ResourceManager.GetString("ReportTypeByCategory", resourceCulture);

        internal static string ReportTypeByDepartment => ResourceManager.GetString("ReportTypeByDepartment", resourceCulture);

        internal static string RKeeperWarning => ResourceManager.GetString("RKeeperWarning", resourceCulture);

        internal static string SetPriceForDepartmentsDialogPrompt => ResourceManager.GetString("SetPriceForDepartmentsDialogPrompt", resourceCulture);

        internal static string SetPriceForDepartmentsDialogTitle => ResourceManager.GetString("SetPriceForDepartmentsDialogTitle", resourceCulture);

        internal static string SetPriceForDepartmentsMenuItemCaption => ResourceManager.GetString("SetPriceForDepartmentsMenuItemCaption", resourceCulture);

        internal static string SomeNotIncludedItemsInMenuChangeDocument => ResourceManager.GetString("SomeNotIncludedItemsInMenuChangeDocument",
            resourceCulture);

        internal static Bitmap Up => (Bitmap) ResourceManager.GetObject("Up", resourceCulture);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => 
                resourceCulture;
            set
            {
                resourceCulture = value;
            }
        }

        internal static string UploadNomenclatureCancelled => ResourceManager.GetString("UploadNomenclatureCancelled", resourceCulture);

        internal static string UploadNomenclatureError => ResourceManager.GetString("UploadNomenclatureError", resourceCulture);

        internal static string UploadNomenclatureExportToExcel => ResourceManager.GetString("UploadNomenclatureExportToExcel", resourceCulture);

        internal static string UploadNomenclatureExportToExcelCaption => ResourceManager.GetString("UploadNomenclatureExportToExcelCaption", resourceCulture);

        internal static string UploadNomenclatureIn => ResourceManager.GetString("UploadNomenclatureIn", resourceCulture);

        internal static string UploadNomenclatureIncorrectData => ResourceManager.GetString("UploadNomenclatureIncorrectData", resourceCulture);

        internal static string UploadNomenclatureIncorrectDataMask => ResourceManager.GetString("UploadNomenclatureIncorrectDataMask", resourceCulture);

        internal static string UploadNomenclatureItemError => ResourceManager.GetString("UploadNomenclatureItemError", resourceCulture);

        internal static string UploadNomenclatureItemFoodValueMask => ResourceManager.GetString("UploadNomenclatureItemFoodValueMask", resourceCulture);

        internal static string UploadNomenclatureItemInfo => ResourceManager.GetString("UploadNomenclatureItemInfo", resourceCulture);

        internal static string UploadNomenclatureItemNoExistsMask => ResourceManager.GetString("UploadNomenclatureItemNoExistsMask", resourceCulture);

        internal static string UploadNomenclatureItemOk => ResourceManager.GetString("UploadNomenclatureItemOk", resourceCulture);

        internal static string UploadNomenclatureItemWarning => ResourceManager.GetString("UploadNomenclatureItemWarning", resourceCulture);

        internal static string UploadNomenclatureMsgMask => ResourceManager.GetString("UploadNomenclatureMsgMask", resourceCulture);

        internal static string UploadNomenclatureNoScaleSelected => ResourceManager.GetString("UploadNomenclatureNoScaleSelected", resourceCulture);

        internal static string UploadNomenclatureProgress => ResourceManager.GetString("UploadNomenclatureProgress", resourceCulture);

        internal static string UploadNomenclatureTotalMask => ResourceManager.GetString("UploadNomenclatureTotalMask", resourceCulture);

        internal static string UploadNomenclatureWrongCode => ResourceManager.GetString("UploadNomenclatureWrongCode", resourceCulture);

        internal static string UploadNomenclatureWrongNum => ResourceManager.GetString("UploadNomenclatureWrongNum", resourceCulture);

        internal static string WarnAboutCorrectEmailMessageText => ResourceManager.GetString("WarnAboutCorrectEmailMessageText", resourceCulture);

        internal static string Yes => ResourceManager.GetString("Yes", resourceCulture);
    }
}
