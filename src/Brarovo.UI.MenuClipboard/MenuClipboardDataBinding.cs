/*
 * Copies selected grid rows to the clipboard and turns clipboard entries back into grid rows,
 * using one dictionary layout for each row. The former converts each selected TRecord to a T
 * record with a caller-supplied function and stores it under ClipboardRecordKey. For menu change
 * records that have a product key, it also adds plain Product, ProductSize and Price entries. The
 * loader reads the stored record, or rebuilds a menu change record from those plain entries. It
 * then passes the result, cast to T, to its own caller-supplied function, which returns the
 * TRecord.
 */
using System;

using System.Collections.Generic;

using Brarovo.Data;

using System.Linq;

using Brarovo.Framework.Common;

using Brarovo.UI.Common;

using Brarovo.UI.Common.Controls.BrarovoGrid;

using Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGridClipboard;

using Brarovo.UI.MenuManagement;

using DevExpress.XtraGrid.Views.Grid;



namespace Brarovo.UI.MenuClipboard {



    /// <summary>

    /// Класс форматирования объектов IClipboardRecord в универсальный BrarovoClipboardRecord

    /// </summary>

    /// <typeparam name="T">Тип объектов IClipboardRecord</typeparam>

    /// <typeparam name="TRecord">Тип объекта, хранящегося в DataSource</typeparam>

    public class MenuClipboardDataFormer<T, TRecord> : BrarovoGridClipboardDataFormer

        where TRecord : class {



        /// <summary>

        /// Конструктор

        /// </summary>

        /// <param name="initClipboardRecord">Преобразование записи грида в IClipboardRecord.</param>

        public MenuClipboardDataFormer(Func<TRecord, T> initClipboardRecord) {

            this.initClipboardRecord = initClipboardRecord;

        }



        /// <summary>

        /// Формирование данных буфера обмена

        /// </summary>

        /// <param name="operationType">Тип операции (копировать, вырезать)</param>

        /// <param name="clipboard">Буфер обмена</param>

        /// <param name="view">Таблица, содержащая выделенные объекты</param>

        /// <returns>Данные буфера обмена</returns>

        public override BrarovoClipboardData FormClipboardData(BrarovoClipboardOperationType operationType, BrarovoGridClipboard clipboard,

            GridView view) {

            // The data source must exist and hold TRecord items, or a BrarovoException is thrown
            // before anything is read or removed.
            if (view.DataSource == null) {

                throw new BrarovoException("Data source is null.");

            }



            if (!(view.DataSource is IList<TRecord>)) {

                throw new BrarovoException(String.Format("Incorrect data source type: {0}.", view.DataSource.GetType()));

            }



            this.gridView = view;

            // The selected records are read into an array up front, and a cut removes rows only
            // after the loop, so the copied data comes from the rows as they were before removal.
            TRecord[] records = view.GetSelectedRecordsHierarchy<TRecord>().ToArray();



            var clipboardData = new BrarovoClipboardData();



            foreach (TRecord record in records)

            {

                var clipboardRecord = initClipboardRecord(record);



                // Rows whose conversion returns null are left out of the clipboard. For example,
                // three selected rows with one null conversion give two dictionaries.
                if (clipboardRecord != null)

                {

                    var recordDictionary = new Dictionary<String, object> { { ClipboardRecordKey, clipboardRecord } };



                    // The double cast through object is needed because T has no constraint. The
                    // plain Product, ProductSize and Price entries repeat the record's data under
                    // simple keys, which the loader reads when the record key is absent.
                    if (clipboardRecord is MenuChangeClipboardRecord && ((MenuChangeClipboardRecord)(object)clipboardRecord)

                        .ProductSizeComboKey != null)

                    {

                        recordDictionary["Product"] = ((MenuChangeClipboardRecord)(object)clipboardRecord).ProductSizeComboKey.Product;

                        recordDictionary["ProductSize"] = ((MenuChangeClipboardRecord)(object)clipboardRecord).ProductSizeComboKey.ProductSize;

                        recordDictionary["Price"] = ((MenuChangeClipboardRecord)(object)clipboardRecord).Price;

                    }



                    clipboardData.DataSource.Add(recordDictionary);

                }

            }



            // Only a cut removes rows, identified by their selected row handles, and this happens
            // after the clipboard data has been formed.
            if (operationType == BrarovoClipboardOperationType.Cut) {

                RemoveDataFromDataSource(view.GetSelectedRowHandlesHierarchy().ToArray(), clipboard);

            }



            return clipboardData;

        }



        /// <summary>

        /// Ключ словаря, по которому хранится записть грида

        /// </summary>

        public const String ClipboardRecordKey = "record";



        /// <summary>
        /// Converts a grid record to its clipboard form; returning null skips that row.
        /// </summary>
        private readonly Func<TRecord, T> initClipboardRecord;

    }



    /// <summary>

    /// Класс извлечения данных буфера обмена и формирования записей, которые можно добавить в грид

    /// </summary>

    /// <typeparam name="T">Тип объектов IClipboardRecord</typeparam>

    /// <typeparam name="TRecord">Тип объекта, хранящегося в DataSource</typeparam>

    public class MenuClipboardDataLoader<T, TRecord> : BrarovoGridClipboardDataLoader

       where TRecord : class {



        /// <summary>

        /// Конструктор

        /// </summary>

        /// <param name="getNativeRecord">Извлечение объекта из буфера обмена.</param>

        public MenuClipboardDataLoader(Func<T, TRecord> getNativeRecord) {

            this.getNativeRecord = getNativeRecord;

        }



        /// <summary>

        /// Извлечение объекта из буфера обмена

        /// </summary>

        /// <param name="gridDataSourceType">Тип объекта, хранящегося в DataSource</param>

        /// <param name="record">Запись, хранящаяся в буфере обмена</param>

        /// <returns>Объект, хранящийся в DataSource</returns>

        protected override Object CreateObject(Type gridDataSourceType, Dictionary<String, object> record) {

            Object clipboardRecord;



            // A record stored under ClipboardRecordKey is used as it is, without rebuilding.
            if (record.TryGetValue(MenuClipboardDataFormer<T, TRecord>.ClipboardRecordKey, out clipboardRecord)) {

                clipboardRecord = record[MenuClipboardDataFormer<T, TRecord>.ClipboardRecordKey];

            }

            else {

                // With no stored record, the entry must at least carry a Product. Otherwise null
                // is returned and no grid object is created.
                var product = record.Where(item => item.Key == "Product").Select(item => item.Value as Product).FirstOrDefault();



                if (product == null) {

                    return null;

                }



                // A missing Price entry gives 0 through FirstOrDefault, and a missing ProductSize
                // gives null, which is passed on into the combo key.
                decimal price = record.Where(item => item.Key == "Price").Select(item => (decimal)item.Value).FirstOrDefault();

                var productSize = record.Where(item => item.Key == "ProductSize").Select(item => item.Value as ProductSize).FirstOrDefault();



                MenuChangeClipboardRecord menuChangeClipboardRecord;



                // In RMS or single-department mode the rebuilt record is an Rms change record with
                // the price set. Otherwise a chain record is built and the price read above is not
                // applied.
                if (MultiDepartments.Instance.IsRmsOrSingleDepartmentMode) {

                    menuChangeClipboardRecord =

                        new MenuChangeClipboardRecord(new MenuChangeRecordRms(new ProductSizeComboKey(product, productSize, null, null), null))

                        {

                            Price = price

                        };

                }

                else {

                    menuChangeClipboardRecord = new MenuChangeClipboardRecord(new MenuChangeRecordChain(new ProductSizeComboKey(product, productSize, null, null), null));

                }



                clipboardRecord = menuChangeClipboardRecord;

            }



            T typedRecord;



            // A record that is not a T is replaced by default(T), which is still passed to
            // getNativeRecord, so that function receives a default input in this case.
            try {

                typedRecord = (T)clipboardRecord;

            }

            catch (InvalidCastException) {

                typedRecord = default(T);

            }



            return getNativeRecord(typedRecord);

        }



        /// <summary>
        /// Turns the typed clipboard record into the object added to the grid's data source.
        /// </summary>
        private readonly Func<T, TRecord> getNativeRecord;

    }

}
