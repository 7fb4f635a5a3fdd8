/*
 * Asks the document service for one document's info, with its children, and returns the Reference
 * of each of its revisions. The client is closed before any failure from the first operation
 * result is thrown.
 */
using System;
using System.Linq;
using RalnoTo.Document;

namespace RalnoTo.Helpers
{
    public static class RevisionHelper
    {
        /// <summary>
        /// The revision references of a document, in the order the service lists them.
        /// </summary>
        public static string[] GetDocumentRevisions(Guid documentId, Connection connection)
        {
            DocumentInfo[] documents;
            DocumentClient client = connection.GetDocumentClient();
            OperationResult[] results = client.RetrieveDocumentInfo(null, null, connection.SessionToken, new[] { new IDMessageRequestParentChildMultiple { ID = documentId, RetrievalType = RetrievalType.RetrieveParentAndAllChildrenInfo } }, out documents);
            client.Close();
            if (results != null && results.Length > 0 && !results[0].Success)
                throw new Exception(results[0].Message);
            // A missing document list or revision list gives an empty array rather than null; only
            // the first returned document is read.
            if (documents == null || documents.Length == 0 || documents[0].Revisions == null)
                return new string[0];

            return documents[0].Revisions.Select(r => r.Reference).ToArray();
        }
    }
}
