/*
 * Finds a document's ID by exact name. It sends a QueryList request for DOCUMENT items under the
 * container, filtered on Name, then checks each returned row again by its ItemType, Name and ID
 * columns. The Connection overload builds and closes the client itself, using the connection's
 * current document container and session token.
 */
using System;
using System.Linq;
using RalnoTo.QueryList;

namespace RalnoTo.Helpers
{
    /// <summary>
    /// Looks up documents of a document folder by name.
    /// </summary>
    public static class DocumentHelper
    {
        /// <summary>
        /// ID of the document of that name in the container; Guid.Empty when there is none.
        /// </summary>
        public static Guid GetDocumentGuid(Guid containerId, string name, string token, QueryListClient client)
        {
            QueryListResponseInfo response;
            var request = new QueryListRequestInfo
            {
                ObjectType = ObjectType.DOCUMENT,
                ParentID = containerId,
                Filters = new[] { new QueryListFieldInfo { Name = "Name", Value = name } }
            };
            OperationResult[] results = client.Retrieve(containerId.ToString(), null, token, request, out response);
            // Only the first operation result decides failure, which is raised as an Exception
            // carrying its message.
            if (results != null && results.Length > 0 && !results[0].Success)
                throw new Exception(results[0].Message);
            if (response == null || response.Rows == null)
                return Guid.Empty;

            foreach (var row in response.Rows)
            {
                var type = row.Fields.FirstOrDefault(f => f.Name == "ItemType");
                var rowName = row.Fields.FirstOrDefault(f => f.Name == "Name");
                var id = row.Fields.FirstOrDefault(f => f.Name == "ID");
                // A row without an ItemType column is accepted, and rows whose Name differs or
                // that lack an ID are skipped; the first match wins. For example, a row named
                // 'Plan.pdf' with ItemType 'FOLDER' is passed over. new Guid throws if the ID
                // value is not in a Guid format.
                if ((type == null || type.Value == "DOCUMENT") && rowName != null && rowName.Value == name && id != null)
                    return new Guid(id.Value);
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Looks in the connection's current document container.
        /// </summary>
        public static Guid GetDocumentGuid(string name, Connection connection)
        {
            QueryListClient client = connection.GetQueryListClient();
            Guid id = GetDocumentGuid(connection.DocumentContainerContextID, name, connection.SessionToken, client);
            client.Close();
            return id;
        }
    }
}
