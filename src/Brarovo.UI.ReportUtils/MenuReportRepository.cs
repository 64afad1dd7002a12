using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Extensions;
using Brarovo.UI.Common;
using Brarovo.UI.Properties;
using Brarovo.UI.Utils;
using Brarovo.UI.PrintTemplates.Documents.PriceTag;

namespace Brarovo.UI.ReportUtils
{
  public class MenuReportRepository
  {
    private static readonly Guid withoutScheduleId = Guid.Empty;

    private MenuReportRepository(
      Control control,
      DateTime date,
      ICollection<DepartmentEntity> departments,
      ClientPriceCategory priceCategory,
      ICollection<Guid> scheduleIds,
      bool isSync,
      bool skipNextPrices)
    {
      this.Control = control;
      this.Date = date;
      this.Departments = departments;
      this.PriceCategory = priceCategory;
      this.ScheduleIds = scheduleIds;
      this.IsSync = isSync;
      this.SkipNextPrices = skipNextPrices;
    }

    public MenuReportRepository(
      Control control,
      DateTime date,
      ICollection<DepartmentEntity> departments,
      ClientPriceCategory priceCategory,
      IEnumerable<PeriodScheduleInfo> schedules,
      bool isSync = false,
      bool skipNextPrices = false)
      : this(control, date, departments, priceCategory, schedules != null ? (ICollection<Guid>) ((IEnumerable<Guid>) schedules.Select<PeriodScheduleInfo, Guid>((Func<PeriodScheduleInfo, Guid>) (s => s != null ? s.Id.GetValueOrFakeDefault<Guid>() : MenuReportRepository.withoutScheduleId)).ToArray<Guid>()) : (ICollection<Guid>) null, isSync, skipNextPrices)
    {
    }

        public DateTime Date { get; private set; }

        public Control Control { get; private set; }

        public ICollection<DepartmentEntity> Departments { get; private set; }

        public ClientPriceCategory PriceCategory { get; private set; }

        public ICollection<Guid> ScheduleIds { get; private set; }

        public bool IsSync { get; private set; }

        public bool SkipNextPrices { get; private set; }

    public void FillAssemblyCharts(List<DishRecord> records, DateTime date)
    {
      List<Product> list = records.Select<DishRecord, Product>((Func<DishRecord, Product>) (@record => @record.Product)).Distinct<Product, Guid>((Func<Product, Guid>) (p => p.Id)).ToList<Product>();
      AsyncCallHelper<Dictionary<Product, ICollection<AssemblyChart>>> asyncCallHelper = new AsyncCallHelper<Dictionary<Product, ICollection<AssemblyChart>>>(this.Control);
      IServiceMethodCall<Dictionary<Product, ICollection<AssemblyChart>>> methodCall = ServiceClientFactory.ProductsAssemblyChartService.GetAllAssemblyChartsForProducts(new DateTime?(date), list);
      if (!asyncCallHelper.Call(methodCall))
        return;
      Dictionary<Product, ICollection<AssemblyChart>> dictionary = asyncCallHelper.Value;
      foreach (DishRecord dishRecord in records)
      {
        ICollection<AssemblyChart> collection;
        if (dictionary.TryGetValue(dishRecord.Product, out collection) && collection != null)
          dishRecord.AssemblyChart = collection.FirstOrDefault<AssemblyChart>((Func<AssemblyChart, bool>) (a =>
          {
            DateTime? dateFrom = a.DateFrom;
            DateTime date1 = this.Date;
            if ((dateFrom.HasValue ? (dateFrom.GetValueOrDefault() <= date1 ? 1 : 0) : 0) != 0)
            {
              dateFrom = a.DateTo;
              DateTime date2 = this.Date;
              return dateFrom.HasValue && dateFrom.GetValueOrDefault() > date2;
            }
            return false;
          }));
        else
          dishRecord.AssemblyChart = (AssemblyChart) null;
      }
    }

    public IDictionary<DepartmentEntity, ICollection<MenuReportRecord>> GetMenuReportRecords()
    {
      Dictionary<DepartmentEntity, ICollection<MenuReportRecord>> result = new Dictionary<DepartmentEntity, ICollection<MenuReportRecord>>();
      List<MenuReportRecord> repLst = new List<MenuReportRecord>();
      PriceListUpdateDto priceListUpdate = this.GetPriceListUpdate();
      if (priceListUpdate != null)
      {
        Dictionary<PriceListItemKey, PriceListItemDto> currentPrices = priceListUpdate.CurrentPrices;
        foreach (KeyValuePair<PriceListItemKey, PriceListItemDto> keyValuePair in currentPrices)
        {
          MenuReportRecord menuReportRecord = this.CreateRecord(keyValuePair.Key, keyValuePair.Value, priceListUpdate);
          if (menuReportRecord != null)
            repLst.Add(menuReportRecord);
        }
        foreach (DepartmentEntity department in this.Departments)
          this.AddProductsIncludedByDefaultInRms(repLst, (IEnumerable<PriceListItemKey>) currentPrices.Keys.ToList<PriceListItemKey>(), department);
      }
      result.AddRange(repLst.GroupBy<MenuReportRecord, DepartmentEntity>((Func<MenuReportRecord, DepartmentEntity>) (rec => rec.Department)).Select<IGrouping<DepartmentEntity, MenuReportRecord>, KeyValuePair<DepartmentEntity, ICollection<MenuReportRecord>>>((Func<IGrouping<DepartmentEntity, MenuReportRecord>, KeyValuePair<DepartmentEntity, ICollection<MenuReportRecord>>>) (group => new KeyValuePair<DepartmentEntity, ICollection<MenuReportRecord>>(group.Key, (ICollection<MenuReportRecord>) ((IEnumerable<MenuReportRecord>) group).ToArray<MenuReportRecord>()))));
      foreach (DepartmentEntity department in this.Departments.Where<DepartmentEntity>((Func<DepartmentEntity, bool>) (department => !result.ContainsKey(department))))
        result.Add(department, (ICollection<MenuReportRecord>) new Collection<MenuReportRecord>());
      return (IDictionary<DepartmentEntity, ICollection<MenuReportRecord>>) result;
    }

    public ICollection<MenuReportRecord> GetMenuReportRecordsSingle()
    {
      return this.GetMenuReportRecords().Single<KeyValuePair<DepartmentEntity, ICollection<MenuReportRecord>>>().Value;
    }

    private PriceListUpdateDto GetPriceListUpdate()
    {
      HashSet<Guid> ids = this.ScheduleIds != null ? new HashSet<Guid>((IEnumerable<Guid>) this.ScheduleIds) : (HashSet<Guid>) null;
      IServiceMethodCall<PriceListUpdateDto> methodCall = ServiceClientFactory.PriceListUpdateService.GetPriceListUpdate(-1, new DateTime?(), new DateTime?(this.Date), !this.SkipNextPrices, new HashSet<DepartmentEntity>((IEnumerable<DepartmentEntity>) this.Departments), (HashSet<Product>) null, ids);
      if (this.IsSync)
        return methodCall.CallSync();
      AsyncCallHelper<PriceListUpdateDto> asyncCallHelper = new AsyncCallHelper<PriceListUpdateDto>();
      return !asyncCallHelper.Call(methodCall) ? (PriceListUpdateDto) null : asyncCallHelper.Value;
    }

    private MenuReportRecord CreateRecord(
      PriceListItemKey priceListItemKey,
      PriceListItemDto priceListItemDto,
      PriceListUpdateDto priceListUpdateDto)
    {
      DepartmentEntity department = priceListItemKey.Department;
      string documentNumber = (string) null;
      PeriodScheduleInfo schedule = (PeriodScheduleInfo) null;
      Maybe<TreeMenuChangeDocumentHeaderDto> maybe = DictionaryHelper.TryGetValue<Guid, TreeMenuChangeDocumentHeaderDto>((IDictionary<Guid, TreeMenuChangeDocumentHeaderDto>) priceListUpdateDto.Documents, priceListItemDto.DocumentId.Value);
      if (maybe != (Maybe<TreeMenuChangeDocumentHeaderDto>) (TreeMenuChangeDocumentHeaderDto) null)
      {
        documentNumber = maybe.Value.DocumentNumber;
        schedule = maybe.Value.Schedule;
      }
      if (!priceListItemDto.IsIncludedForCategory(this.PriceCategory))
        return (MenuReportRecord) null;
      if (this.ScheduleIds != null && ((schedule == null && !this.ScheduleIds.Contains(MenuReportRepository.withoutScheduleId)) || schedule != null && !this.ScheduleIds.Contains(schedule.Id.GetValueOrDefault())))
        return (MenuReportRecord) null;
      if (!priceListItemKey.Product.IsVisibleFor(department))
        return (MenuReportRecord) null;
      decimal forCategory = priceListItemDto.GetPriceForCategory(this.PriceCategory);
      MenuReportRecord menuReportRecord = new MenuReportRecord(priceListItemKey.ProductSizeComboKey, department, priceListItemDto.Price.GetValueOrDefault(), (string) null);
      menuReportRecord.Price = forCategory;
      menuReportRecord.Schedule = schedule;
      menuReportRecord.DocumentNumber = documentNumber;
      MenuReportRecord record = menuReportRecord;
      if (record.Schedule != null)
      {
        IOrderedEnumerable<PeriodScheduleItem> source = ((IEnumerable<PeriodScheduleItem>) record.Schedule.Periods).Where<PeriodScheduleItem>((Func<PeriodScheduleItem, bool>) (p => ((IEnumerable<WeekDays>) p.DaysOfWeek).Any<WeekDays>((Func<WeekDays, bool>) (d => d.Equals(this.Date.DayOfWeek))))).OrderBy<PeriodScheduleItem, TimeSpan>((Func<PeriodScheduleItem, TimeSpan>) (p => p.Begin));
        record.SchedulePeriods = string.Join(", ", source.Select<PeriodScheduleItem, string>((Func<PeriodScheduleItem, string>) (p => string.Format("{0}-{1}", (object) p.Begin, (object) p.End))));
      }
      if (this.SkipNextPrices)
        return record;
      PriceListItemDto priceListItemDto1 = (PriceListItemDto) null;
      KeyValuePair<PriceListItemKey, PriceListItemDto>[] array = priceListUpdateDto.NextPrices.Where<KeyValuePair<PriceListItemKey, PriceListItemDto>>((Func<KeyValuePair<PriceListItemKey, PriceListItemDto>, bool>) (pair => object.Equals((object) pair.Key.ProductSizeComboKey, (object) priceListItemKey.ProductSizeComboKey) && object.Equals((object) pair.Key.Department, (object) department))).ToArray<KeyValuePair<PriceListItemKey, PriceListItemDto>>();
      if (schedule == null)
      {
        priceListItemDto1 = ((IEnumerable<KeyValuePair<PriceListItemKey, PriceListItemDto>>) array).SingleOrDefault<KeyValuePair<PriceListItemKey, PriceListItemDto>>((Func<KeyValuePair<PriceListItemKey, PriceListItemDto>, bool>) (pair => !pair.Key.ScheduledDocumentId.HasValue)).Value;
      }
      else
      {
        foreach (Guid scheduledDocumentId in ((IEnumerable<KeyValuePair<PriceListItemKey, PriceListItemDto>>) array).Where<KeyValuePair<PriceListItemKey, PriceListItemDto>>((Func<KeyValuePair<PriceListItemKey, PriceListItemDto>, bool>) (pair => pair.Key.ScheduledDocumentId.HasValue)).Select<KeyValuePair<PriceListItemKey, PriceListItemDto>, Guid>((Func<KeyValuePair<PriceListItemKey, PriceListItemDto>, Guid>) (nextPrice => nextPrice.Key.ScheduledDocumentId.Value)))
        {
          TreeMenuChangeDocumentHeaderDto scheduledDocument;
          if (priceListUpdateDto.Documents.TryGetValue(scheduledDocumentId, out scheduledDocument) && object.Equals((object) scheduledDocument.Schedule.Id, (object) schedule.Id))
          {
            priceListItemDto1 = ((IEnumerable<KeyValuePair<PriceListItemKey, PriceListItemDto>>) array).SingleOrDefault<KeyValuePair<PriceListItemKey, PriceListItemDto>>((Func<KeyValuePair<PriceListItemKey, PriceListItemDto>, bool>) (pair =>
            {
              Guid? nullable1 = pair.Key.ScheduledDocumentId;
              Guid? nullable2 = scheduledDocument.Id;
              if ((nullable1.HasValue != nullable2.HasValue ? 1 : 0) != 0)
                return false;
              if (!nullable1.HasValue)
                return true;
              Guid valueOrDefault1 = nullable1.GetValueOrDefault();
              Guid valueOrDefault2 = nullable2.GetValueOrDefault();
              return valueOrDefault1 == valueOrDefault2;
            })).Value;
            break;
          }
        }
      }
      if (priceListItemDto1 == null)
        return record;
      record.NextIncluded = priceListItemDto1.IsIncludedForCategory(this.PriceCategory);
      record.NextPriceDate = priceListItemDto1.DateFrom;
      record.NextPrice = priceListItemDto1.GetPriceForCategory(this.PriceCategory);
      return record;
    }

    private void AddProductsIncludedByDefaultInRms(
      List<MenuReportRecord> records,
      IEnumerable<PriceListItemKey> priceListItemKeys,
      DepartmentEntity department)
    {
      if (!VisualConfiguration.INSTANCE.IsRMS || !(this.Date >= DateTime.Today) || this.ScheduleIds != null && !this.ScheduleIds.Contains(MenuReportRepository.withoutScheduleId))
        return;
      records.AddRange(Product.GetAllNotDeletedNativeProductsWithSizes().Select<ProductSizeKey, ProductSizeComboKey>((Func<ProductSizeKey, ProductSizeComboKey>) (productSizeKey => ProductSizeComboKey.FromProductSizeKey(productSizeKey))).Where<ProductSizeComboKey>((Func<ProductSizeComboKey, bool>) (productSizeKey => this.IsProductsIncludedByDefaultInRms(productSizeKey.Product, priceListItemKeys, department))).Select<ProductSizeComboKey, MenuReportRecord>((Func<ProductSizeComboKey, MenuReportRecord>) (productSizeKey => new MenuReportRecord(productSizeKey, department, productSizeKey.Product.DefaultSalePrice.GetValueOrDefault(), Resources.MenuReportPriceByProductCard))));
    }

    private bool IsProductsIncludedByDefaultInRms(
      Product product,
      IEnumerable<PriceListItemKey> priceListItemKeys,
      DepartmentEntity department)
    {
      if (!CompanySetup.IsRMS)
        throw new BrarovoException("Invalid company configuration");
      if (!product.DefaultIncludedInMenu || !product.IsVisibleFor(department))
        return false;
      return priceListItemKeys.Where<PriceListItemKey>((Func<PriceListItemKey, bool>) (item =>
      {
        if (item.ComboGroup == null)
          return item.ComboSize == null;
        return false;
      })).All<PriceListItemKey>((Func<PriceListItemKey, bool>) (item =>
      {
        if (!item.ScheduledDocumentId.HasValue)
          return item.Product.Id != product.Id;
        return true;
      }));
    }
  }
}
