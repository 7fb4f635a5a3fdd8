// Stand-in for the calteFen QueryList service, see Program.cs: lists the container tree
// (RetrieveTree) and the items of a container (Retrieve), as rows of named fields.
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.QueryList;

namespace CalteFenService
{
    public class QueryListService : IQueryList
    {
        /// <summary>The containers directly under each given id (FFFFFFFF-... is the top: the enterprises).</summary>
        public QueryListMessageResponse RetrieveTree(IDMessageRequest request)
        {
            lock (Store.Lock)
            {
                Store.Check<FaultInfo>(request.Token);
                var results = new List<OperationResult>();
                var rows = new List<QueryListResponseRowInfo>();
                foreach (Guid id in request.IDs ?? new Guid[0])
                {
                    Container container = Store.FindContainer(id);
                    results.Add(new OperationResult { IndexInBatch = results.Count, ObjectID = id, Success = container != null, Message = container == null ? string.Format("Container {0} does not exist.", id) : null });
                    if (container != null)
                        rows.AddRange(container.Children.Select(c => Row(c.Type, c.ID, c.Name, c.Description, c.Children.Any())));
                }
                return new QueryListMessageResponse { OperationResults = results.ToArray(), QueryListResponse = new QueryListResponseInfo { Rows = rows.ToArray() } };
            }
        }

        /// <summary>
        /// The items of the requested type in the container (the request's ParentID, else the ContextID
        /// header) that match every filter (field name and value).
        /// </summary>
        public QueryListMessageResponse Retrieve(QueryListMessageRequest request)
        {
            lock (Store.Lock)
            {
                Store.Check<FaultInfo>(request.Token);
                QueryListRequestInfo query = request.QueryListRequest ?? new QueryListRequestInfo();
                Container container = query.ParentID != Guid.Empty ? Store.FindContainer(query.ParentID) : Store.FindContainer(request.ContextID);
                if (container == null)
                    return new QueryListMessageResponse { OperationResults = new[] { new OperationResult { Message = string.Format("Container {0} does not exist.", query.ParentID != Guid.Empty ? query.ParentID.ToString() : request.ContextID) } } };

                var rows = container.Children.Select(c => Row(c.Type, c.ID, c.Name, c.Description, c.Children.Any()))
                    .Concat(container.Documents.Select(d => Row("DOCUMENT", d.ID, d.Name, "", false)))
                    .Where(r => r.Fields[0].Value == query.ObjectType.ToString())
                    .Where(r => (query.Filters ?? new QueryListFieldInfo[0]).All(f => r.Fields.Any(g => g.Name == f.Name && g.Value == f.Value)));
                return new QueryListMessageResponse
                {
                    OperationResults = new[] { new OperationResult { Success = true, ObjectID = container.ID } },
                    QueryListResponse = new QueryListResponseInfo { Rows = rows.ToArray() }
                };
            }
        }

        static QueryListResponseRowInfo Row(string type, Guid id, string name, string description, bool hasChildren)
        {
            return new QueryListResponseRowInfo
            {
                Fields = new[]
                {
                    new QueryListFieldInfo { Name = "ItemType", Value = type },
                    new QueryListFieldInfo { Name = "ID", Value = id.ToString() },
                    new QueryListFieldInfo { Name = "Name", Value = name },
                    new QueryListFieldInfo { Name = "Description", Value = description },
                    new QueryListFieldInfo { Name = "HasChildTreeNodes", Value = hasChildren.ToString() }
                }
            };
        }

        public QueryListMessageResponse RetrieveCalendarItems(QueryListCalendarItemsMessageRequest request) { throw new NotSupportedException(); }
    }
}
