// Stand-in for the calteFen Document service, see Program.cs: creates documents with their first
// revision in a document folder and reads documents back with their revisions.
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Document;

namespace CalteFenService
{
    public class DocumentService : IDocument
    {
        public MessageResponse Create(DocumentMessageRequest request)
        {
            lock (Store.Lock)
            {
                User user = Store.Check<FaultInfo>(request.Token);
                var results = new List<OperationResult>();
                foreach (DocumentInfo info in request.DocumentInfos ?? new DocumentInfo[0])
                    results.Add(Create(info, user, results.Count));
                return new MessageResponse { OperationResults = results.ToArray() };
            }
        }

        static OperationResult Create(DocumentInfo info, User user, int index)
        {
            var result = new OperationResult { IndexInBatch = index };
            Container folder = Store.FindContainer(info.ParentID);
            if (folder == null || folder.Type != "DOCUMENTFOLDER")
                result.Message = string.Format("Document folder {0} does not exist.", info.ParentID);
            else if (string.IsNullOrEmpty(info.Name))
                result.Message = "A document name is required.";
            else if (folder.Documents.Any(d => d.Name == info.Name))
                result.Message = string.Format("A document named '{0}' already exists in folder '{1}'.", info.Name, folder.Name);
            else if (info.Revisions == null || info.Revisions.Length == 0)
                result.Message = "A new document needs its first revision.";
            else
            {
                var doc = new Doc { ID = Guid.NewGuid(), Name = info.Name, Parent = folder };
                Rev rev = null;
                foreach (RevisionInfo r in info.Revisions)
                {
                    result.Message = Store.AddRevision(doc, r.Reference, r.Status == null ? Guid.Empty : r.Status.ID, r.Status == null ? null : r.Status.Name,
                        (r.CustomFields ?? new CustomFieldDetail[0]).ToDictionary(f => f.Name, f => f.Value), user, out rev);
                    if (rev == null)
                        return result;
                }
                folder.Documents.Add(doc);
                result.Success = true;
                result.ObjectID = doc.ID;
                result.ObjectChildID = rev.ID;
                result.Reference = rev.Reference;
            }
            return result;
        }

        public DocumentMessageResponse RetrieveDocumentInfo(DocumentMessageRequestRetrieval request)
        {
            lock (Store.Lock)
            {
                Store.Check<FaultInfo>(request.Token);
                var results = new List<OperationResult>();
                var infos = new List<DocumentInfo>();
                foreach (IDMessageRequestParentChildMultiple ids in request.DocumentAndRevisionIDs ?? new IDMessageRequestParentChildMultiple[0])
                {
                    Doc doc = Store.FindDocument(ids.ID);
                    if (doc == null)
                    {
                        results.Add(new OperationResult { IndexInBatch = results.Count, Message = string.Format("Document {0} does not exist.", ids.ID) });
                        continue;
                    }
                    infos.Add(new DocumentInfo
                    {
                        ID = doc.ID,
                        Name = doc.Name,
                        ParentID = doc.Parent.ID,
                        Revisions = doc.Revisions.Select(r => new RevisionInfo
                        {
                            ID = r.ID,
                            ParentID = doc.ID,
                            Reference = r.Reference,
                            Status = r.Status == null ? null : new StatusItem { ID = r.Status.ID, Name = r.Status.Name },
                            CustomFields = r.CustomFields.Select(f => new CustomFieldDetail { Name = f.Key, Value = f.Value }).ToArray()
                        }).ToArray()
                    });
                    results.Add(new OperationResult { IndexInBatch = results.Count, Success = true, ObjectID = doc.ID });
                }
                return new DocumentMessageResponse { OperationResults = results.ToArray(), DocumentInfos = infos.ToArray() };
            }
        }

        public MessageResponse Update(DocumentMessageRequest request) { throw new NotSupportedException(); }
        public MessageResponse Delete(DeletionMessageRequestMultiple request) { throw new NotSupportedException(); }
        public MessageResponse Checkout(DocumentCheckOutInRequest request) { throw new NotSupportedException(); }
        public MessageResponse Checkin(DocumentCheckOutInRequest request) { throw new NotSupportedException(); }
        public MessageResponse CancelCheckout(DocumentCheckOutInRequest request) { throw new NotSupportedException(); }
    }
}
