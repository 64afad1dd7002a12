// Part of the back-office server stand-in: stores the documents (menu orders), numbers them, lists those of a period,
// deletes and restores, processes and unprocesses them. The price list in force follows the processed, not deleted
// orders (PriceListLine). The client gets copies: what it changes is stored only when it saves.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.Server
{
    public class DocumentService
    {
        private readonly ServerData data;
        private readonly EntitiesService entities;

        public DocumentService(ServerData data, EntitiesService entities)
        {
            this.data = data;
            this.entities = entities;
        }

        public IServiceMethodCall<List<AbstractDocumentListRecord>> GetIncomingDocumentsRecords(DateTime from, DateTime to, DocumentType type)
        {
            return new InProcessCall<List<AbstractDocumentListRecord>>(() => Documents(type)
                .Where(document => document.DateIncoming.Date >= from.Date && document.DateIncoming.Date <= to.Date)
                .Select(ToListRecord).ToList());
        }

        public IServiceMethodCall<AbstractDocument> GetDocument(DocumentType type, Guid id)
        {
            return new InProcessCall<AbstractDocument>(() => Find(type, id).DeepClone(id));
        }

        public IServiceMethodCall<string> GetNextDocumentNumber(DocumentType type)
        {
            return new InProcessCall<string>(() => NextNumber(type));
        }

        public IServiceMethodCall<bool> SaveOrUpdateDocumentWithNumberValidation(AbstractDocument document)
        {
            return new InProcessCall<bool>(() =>
            {
                var type = document.DocumentType;
                if (Documents(type).Any(other => other.Id != document.Id && !other.Deleted && other.DocumentNumber == document.DocumentNumber))
                {
                    return false;
                }
                var stored = document.DeepClone(document.Id);
                var old = Documents(type).FirstOrDefault(other => other.Id == document.Id);
                stored.DateCreated = old != null ? old.DateCreated : DateTime.Now;
                stored.UserCreated = old != null ? old.UserCreated : UserName;
                stored.DateModified = DateTime.Now;
                stored.UserModified = UserName;
                entities.Store(stored);
                return true;
            });
        }

        public IServiceMethodCall DeleteIncomingDocument(Guid id, DocumentType type)
        {
            return Change(type, id, document => document.Deleted = true);
        }

        public IServiceMethodCall UnDeleteIncomingDocument(Guid id, DocumentType type)
        {
            return Change(type, id, document => document.Deleted = false);
        }

        public IServiceMethodCall ProcessIncomingDocument(Guid id, DocumentType type)
        {
            return Change(type, id, document => document.Status = DocumentStatus.Processed);
        }

        public IServiceMethodCall UnprocessIncomingDocument(Guid id, DocumentType type)
        {
            return Change(type, id, document => document.Status = DocumentStatus.New);
        }

        private string UserName => data.All<User>().First(user => user.Login == data.UserLogin).NameLocal;

        private IServiceMethodCall Change(DocumentType type, Guid id, Action<AbstractDocument> change)
        {
            return new InProcessCall(() =>
            {
                var document = Find(type, id);
                change(document);
                document.DateModified = DateTime.Now;
                document.UserModified = UserName;
                entities.Store(document);
            });
        }

        private string NextNumber(DocumentType type)
        {
            return (Documents(type).Select(document => int.TryParse(document.DocumentNumber, out var number) ? number : 0)
                .DefaultIfEmpty(0).Max() + 1).ToString();
        }

        private IEnumerable<AbstractDocument> Documents(DocumentType type)
        {
            return data.All<AbstractDocument>().Where(document => document.DocumentType == type);
        }

        private AbstractDocument Find(DocumentType type, Guid id)
        {
            return Documents(type).FirstOrDefault(document => document.Id == id)
                   ?? throw new BrarovoException("The document does not exist.");
        }

        private static AbstractDocumentListRecord ToListRecord(AbstractDocument document)
        {
            var order = (TreeMenuChangeDocument)document;
            return new MenuChangeDocumentListRecord
            {
                DocumentID = order.Id,
                DocumentType = order.DocumentType,
                Date = order.DateIncoming,
                Number = order.DocumentNumber,
                DateTo = order.NullableDateTo?.AddDays(-1),
                Comment = order.Comment,
                ScheduleName = order.Schedule?.Name,
                DepartmentsString = string.Join(", ", order.Items.SelectMany(item => item.Departments).Distinct()
                    .OrderBy(department => department.NameLocal).Select(department => department.NameLocal)),
                Status = order.Status,
                Deleted = order.Deleted,
                DateCreated = order.DateCreated,
                UserCreated = order.UserCreated,
                DateModified = order.DateModified,
                UserModified = order.UserModified
            };
        }
    }
}
