/*
 * Loads a price-list update for one date, a set of departments and optional schedules, and turns
 * it into menu report rows grouped by department. Current prices become rows only if they pass the
 * price-category, schedule and visibility filters. Unless next prices are skipped, each row is
 * given its matching upcoming price. In RMS configuration, products included by default are added
 * with their card price. FillAssemblyCharts is a separate step: it fetches assembly charts for
 * given rows and attaches the chart valid on the repository date.
 */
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
    /// <summary>
    /// Stands for "no schedule" in ScheduleIds. Rows without a schedule are kept only when this id
    /// is present, or when ScheduleIds is null.
    /// </summary>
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

    /// <summary>
    /// A null schedules sequence gives null ScheduleIds, which turns schedule filtering off. A null
    /// entry inside it maps to withoutScheduleId, so rows without a schedule are kept.
    /// </summary>
    public MenuReportRepository(
      Control control,
      DateTime date,
      ICollection<DepartmentEntity> departments,
      ClientPriceCategory priceCategory,
      IEnumerable<PeriodScheduleInfo> schedules,
      bool isSync = false,
      bool skipNextPrices = false)
      : this(control, date, departments, priceCategory, schedules != null ? schedules.Select(s => s != null ? s.Id.GetValueOrFakeDefault() : withoutScheduleId).ToArray() : null, isSync, skipNextPrices)
    {
    }

        public DateTime Date { get; private set; }

        public Control Control { get; private set; }

        public ICollection<DepartmentEntity> Departments { get; private set; }

        public ClientPriceCategory PriceCategory { get; private set; }

        public ICollection<Guid> ScheduleIds { get; private set; }

        public bool IsSync { get; private set; }

        public bool SkipNextPrices { get; private set; }

    /// <summary>
    /// Makes one service call for the distinct products, matched by Id, and passes the argument
    /// date to it. If the call fails, the method returns and leaves every row unchanged. The chart
    /// picked for each row is the first one whose range DateFrom &lt;= Date &lt; DateTo, using the
    /// repository's Date.
    /// </summary>
    public void FillAssemblyCharts(List<DishRecord> records, DateTime date)
    {
      List<Product> products = records.Select(record => record.Product).Distinct(p => p.Id).ToList();
      AsyncCallHelper<Dictionary<Product, ICollection<AssemblyChart>>> asyncCallHelper = new AsyncCallHelper<Dictionary<Product, ICollection<AssemblyChart>>>(this.Control);
      IServiceMethodCall<Dictionary<Product, ICollection<AssemblyChart>>> methodCall = ServiceClientFactory.ProductsAssemblyChartService.GetAllAssemblyChartsForProducts(date, products);
      if (!asyncCallHelper.Call(methodCall))
        return;
      Dictionary<Product, ICollection<AssemblyChart>> chartsByProduct = asyncCallHelper.Value;
      foreach (DishRecord dishRecord in records)
      {
        ICollection<AssemblyChart> charts;
        // A product missing from the reply, or one with a null chart list, gets its AssemblyChart
        // cleared to null rather than kept.
        if (chartsByProduct.TryGetValue(dishRecord.Product, out charts) && charts != null)
          dishRecord.AssemblyChart = charts.FirstOrDefault(a => a.DateFrom <= this.Date && a.DateTo > this.Date);
        else
          dishRecord.AssemblyChart = null;
      }
    }

    public IDictionary<DepartmentEntity, ICollection<MenuReportRecord>> GetMenuReportRecords()
    {
      Dictionary<DepartmentEntity, ICollection<MenuReportRecord>> result = new Dictionary<DepartmentEntity, ICollection<MenuReportRecord>>();
      List<MenuReportRecord> repLst = new List<MenuReportRecord>();
      // A null update means the async call failed. Every department then maps to an empty
      // collection.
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
        // The keys passed here cover the current prices of all departments, not only the
        // department being filled.
        foreach (DepartmentEntity department in this.Departments)
          this.AddProductsIncludedByDefaultInRms(repLst, currentPrices.Keys.ToList(), department);
      }
      result.AddRange(repLst.GroupBy(rec => rec.Department).Select(group => new KeyValuePair<DepartmentEntity, ICollection<MenuReportRecord>>(group.Key, group.ToArray())));
      // Adds an empty collection for each department that has no rows, so every requested
      // department appears as a key.
      foreach (DepartmentEntity department in this.Departments.Where(department => !result.ContainsKey(department)))
        result.Add(department, new Collection<MenuReportRecord>());
      return result;
    }

    public ICollection<MenuReportRecord> GetMenuReportRecordsSingle()
    {
      // Single throws unless the result holds exactly one department, so this fits a repository
      // built for one department.
      return this.GetMenuReportRecords().Single().Value;
    }

    private PriceListUpdateDto GetPriceListUpdate()
    {
      HashSet<Guid> ids = this.ScheduleIds != null ? new HashSet<Guid>(this.ScheduleIds) : null;
      // Next prices are requested only when SkipNextPrices is false. When IsSync is set, the call
      // blocks. Otherwise a failed async call returns null.
      IServiceMethodCall<PriceListUpdateDto> methodCall = ServiceClientFactory.PriceListUpdateService.GetPriceListUpdate(-1, null, this.Date, !this.SkipNextPrices, new HashSet<DepartmentEntity>(this.Departments), null, ids);
      if (this.IsSync)
        return methodCall.CallSync();
      AsyncCallHelper<PriceListUpdateDto> asyncCallHelper = new AsyncCallHelper<PriceListUpdateDto>();
      return !asyncCallHelper.Call(methodCall) ? null : asyncCallHelper.Value;
    }

    private MenuReportRecord CreateRecord(
      PriceListItemKey priceListItemKey,
      PriceListItemDto priceListItemDto,
      PriceListUpdateDto priceListUpdateDto)
    {
      DepartmentEntity department = priceListItemKey.Department;
      string documentNumber = null;
      PeriodScheduleInfo schedule = null;
      // DocumentId must have a value here; reading .Value on an empty nullable throws.
      Maybe<TreeMenuChangeDocumentHeaderDto> document = DictionaryHelper.TryGetValue(priceListUpdateDto.Documents, priceListItemDto.DocumentId.Value);
      if (document != (TreeMenuChangeDocumentHeaderDto) null)
      {
        documentNumber = document.Value.DocumentNumber;
        schedule = document.Value.Schedule;
      }
      if (!priceListItemDto.IsIncludedForCategory(this.PriceCategory))
        return null;
      // Example: with ScheduleIds = {S1}, an unscheduled row is dropped because withoutScheduleId
      // is absent, and a row on schedule S2 is dropped as well. Only rows on S1 are kept.
      if (this.ScheduleIds != null && ((schedule == null && !this.ScheduleIds.Contains(withoutScheduleId)) || schedule != null && !this.ScheduleIds.Contains(schedule.Id.GetValueOrDefault())))
        return null;
      if (!priceListItemKey.Product.IsVisibleFor(department))
        return null;
      decimal priceForCategory = priceListItemDto.GetPriceForCategory(this.PriceCategory);
      // The record starts from the base price, and Price is then overwritten with the price for
      // the category.
      MenuReportRecord record = new MenuReportRecord(priceListItemKey.ProductSizeComboKey, department, priceListItemDto.Price.GetValueOrDefault(), null);
      record.Price = priceForCategory;
      record.Schedule = schedule;
      record.DocumentNumber = documentNumber;
      if (record.Schedule != null)
      {
        // Keeps only the periods that include the weekday of Date, sorted by Begin. Two periods
        // give "B1-E1, B2-E2".
        IOrderedEnumerable<PeriodScheduleItem> periods = record.Schedule.Periods.Where(p => p.DaysOfWeek.Any(d => d.Equals(this.Date.DayOfWeek))).OrderBy(p => p.Begin);
        record.SchedulePeriods = string.Join(", ", periods.Select(p => string.Format("{0}-{1}", p.Begin, p.End)));
      }
      if (this.SkipNextPrices)
        return record;
      PriceListItemDto nextPriceListItemDto = null;
      // Candidate next prices must share both the product-size-combo key and the department of the
      // current key.
      KeyValuePair<PriceListItemKey, PriceListItemDto>[] nextPrices = priceListUpdateDto.NextPrices.Where(pair => Equals(pair.Key.ProductSizeComboKey, priceListItemKey.ProductSizeComboKey) && Equals(pair.Key.Department, department)).ToArray();
      if (schedule == null)
      {
        // SingleOrDefault throws if more than one unscheduled next price matches. When none match,
        // the default pair's Value is null.
        nextPriceListItemDto = nextPrices.SingleOrDefault(pair => !pair.Key.ScheduledDocumentId.HasValue).Value;
      }
      else
      {
        // Takes the first scheduled next price whose document uses the same schedule Id as the
        // current row. Documents missing from the dictionary are skipped.
        foreach (Guid scheduledDocumentId in nextPrices.Where(pair => pair.Key.ScheduledDocumentId.HasValue).Select(nextPrice => nextPrice.Key.ScheduledDocumentId.Value))
        {
          TreeMenuChangeDocumentHeaderDto scheduledDocument;
          if (priceListUpdateDto.Documents.TryGetValue(scheduledDocumentId, out scheduledDocument) && Equals(scheduledDocument.Schedule.Id, schedule.Id))
          {
            nextPriceListItemDto = nextPrices.SingleOrDefault(pair => pair.Key.ScheduledDocumentId == scheduledDocument.Id).Value;
            break;
          }
        }
      }
      // Without a matching next price, the NextIncluded, NextPriceDate and NextPrice fields are
      // left unset.
      if (nextPriceListItemDto == null)
        return record;
      record.NextIncluded = nextPriceListItemDto.IsIncludedForCategory(this.PriceCategory);
      record.NextPriceDate = nextPriceListItemDto.DateFrom;
      record.NextPrice = nextPriceListItemDto.GetPriceForCategory(this.PriceCategory);
      return record;
    }

    private void AddProductsIncludedByDefaultInRms(
      List<MenuReportRecord> records,
      IEnumerable<PriceListItemKey> priceListItemKeys,
      DepartmentEntity department)
    {
      // Runs only in RMS visual configuration, for today or a later date, and when schedules are
      // unfiltered or include the "no schedule" choice. Each added row uses the product's
      // DefaultSalePrice, or zero when it is null.
      if (!VisualConfiguration.INSTANCE.IsRMS || !(this.Date >= DateTime.Today) || this.ScheduleIds != null && !this.ScheduleIds.Contains(withoutScheduleId))
        return;
      records.AddRange(Product.GetAllNotDeletedNativeProductsWithSizes().Select(productSizeKey => ProductSizeComboKey.FromProductSizeKey(productSizeKey)).Where(productSizeKey => this.IsProductsIncludedByDefaultInRms(productSizeKey.Product, priceListItemKeys, department)).Select(productSizeKey => new MenuReportRecord(productSizeKey, department, productSizeKey.Product.DefaultSalePrice.GetValueOrDefault(), Resources.MenuReportPriceByProductCard)));
    }

    /// <summary>
    /// Throws if the company setup is not RMS. Otherwise a product qualifies when it is included in
    /// the menu by default and visible for the department. It must also not already appear in any
    /// key that has no combo group, no combo size and no scheduled document. Keys with a scheduled
    /// document never exclude the product.
    /// </summary>
    private bool IsProductsIncludedByDefaultInRms(
      Product product,
      IEnumerable<PriceListItemKey> priceListItemKeys,
      DepartmentEntity department)
    {
      if (!CompanySetup.IsRMS)
        throw new BrarovoException("Invalid company configuration");
      if (!product.DefaultIncludedInMenu || !product.IsVisibleFor(department))
        return false;
      return priceListItemKeys.Where(item =>
      {
        if (item.ComboGroup == null)
          return item.ComboSize == null;
        return false;
      }).All(item =>
      {
        if (!item.ScheduledDocumentId.HasValue)
          return item.Product.Id != product.Id;
        return true;
      });
    }
  }
}
