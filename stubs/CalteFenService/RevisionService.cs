// Stand-in for the calteFen Revision service, see Program.cs: adds revisions to documents (a
// reference the document already has is refused) and stores uploaded files under their revision.
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Revision;

namespace CalteFenService
{
    public class RevisionService : IRevision
    {
        public MessageResponse Create(RevisionMessageRequest request)
        {
            lock (Store.Lock)
            {
                User user = Store.Check<FaultInfo>(request.Token);
                var results = new List<OperationResult>();
                foreach (RevisionInfo info in request.RevisionInfos ?? new RevisionInfo[0])
                {
                    var result = new OperationResult { IndexInBatch = results.Count };
                    Doc doc = Store.FindDocument(info.ParentID);
                    Rev rev = null;
                    if (doc == null)
                        result.Message = string.Format("Document {0} does not exist.", info.ParentID);
                    else
                        result.Message = Store.AddRevision(doc, info.Reference, info.Status == null ? Guid.Empty : info.Status.ID, info.Status == null ? null : info.Status.Name,
                            (info.CustomFields ?? new CustomFieldDetail[0]).ToDictionary(f => f.Name, f => f.Value), user, out rev);
                    if (rev != null)
                    {
                        result.Success = true;
                        result.ObjectID = doc.ID;
                        result.ObjectChildID = rev.ID;
                        result.Reference = rev.Reference;
                    }
                    results.Add(result);
                }
                return new MessageResponse { OperationResults = results.ToArray() };
            }
        }

        public MessageResponse UploadFile(DocumentFileContentMessageRequest request)
        {
            lock (Store.Lock)
            {
                Store.Check<FaultInfo>(request.Token);
                var result = new OperationResult();
                Doc doc = Store.FindDocument(request.DocumentID);
                Rev rev = doc == null ? null : doc.Revisions.FirstOrDefault(r => r.ID == request.RevisionID);
                FileInfo info = request.FileInfo;
                if (rev == null)
                    result.Message = string.Format("Revision {0} of document {1} does not exist.", request.RevisionID, request.DocumentID);
                else if (info == null || string.IsNullOrEmpty(info.Name))
                    result.Message = "The file has no name.";
                else
                {
                    StoredFile file = Store.SaveFile(doc, rev, info.Name, info.PrimaryFile, request.FileByteStream);
                    if (file.Size != info.SizeInBytes)
                    {
                        result.Message = string.Format("Received {0} bytes of the {1} declared for '{2}'.", file.Size, info.SizeInBytes, info.Name);
                        rev.Files.Remove(file);
                        System.IO.File.Delete(file.Path);
                    }
                    else
                    {
                        result.Success = true;
                        result.ObjectID = file.ID;
                        result.ObjectChildID = rev.ID;
                        result.Reference = rev.Reference;
                    }
                }
                return new MessageResponse { OperationResults = new[] { result } };
            }
        }

        public RevisionMessageResponse RetrieveRevisionInfo(DocumentMessageRequestRetrieval request) { throw new NotSupportedException(); }
        public FileContentMessageResponse RetrieveRevisionFile(RevisionFileMessageRequest request) { throw new NotSupportedException(); }
        public MessageResponse Update(DocumentMessageRequest request) { throw new NotSupportedException(); }
        public MessageResponse Delete(DeletionMessageRequestMultiple request) { throw new NotSupportedException(); }
        public RevisionMessageResponse RetrieveDefaultInfo(IDMessageRequest request) { throw new NotSupportedException(); }
        public RevisionPartialUploadInfoResponse RetrievePartialFileInfo(RevisionPartialUploadInfoRequest request) { throw new NotSupportedException(); }
    }
}
