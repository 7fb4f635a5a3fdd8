// Stand-in for the calteFen Status, CustomField and Workflow services, see Program.cs: each answers
// what the container named by the ContextID header holds.
using System;
using System.Linq;

namespace CalteFenService
{
    public class StatusService : RalnoTo.Status.IStatus
    {
        public RalnoTo.Status.StatusMessageResponse RetrieveInContext(RalnoTo.Status.StatusMessageRequest request)
        {
            lock (Store.Lock)
            {
                Store.Check<RalnoTo.Status.FaultInfo>(request.Token);
                Container container = Store.FindContainer(request.ContextID);
                return new RalnoTo.Status.StatusMessageResponse
                {
                    OperationResults = new[] { new RalnoTo.Status.OperationResult { Success = container != null, Message = NotFound(container, request.ContextID) } },
                    StatusItems = container == null ? null : container.Statuses.Select(s => new RalnoTo.Status.StatusItem { ID = s.ID, Name = s.Name }).ToArray()
                };
            }
        }

        public static string NotFound(Container container, string id)
        {
            return container == null ? string.Format("Container {0} does not exist.", id) : null;
        }
    }

    public class CustomFieldService : RalnoTo.CustomField.ICustomField
    {
        public RalnoTo.CustomField.CustomFieldMessageResponse RetrieveInContext(RalnoTo.CustomField.CustomFieldMessageRequest request)
        {
            lock (Store.Lock)
            {
                Store.Check<RalnoTo.CustomField.FaultInfo>(request.Token);
                Container container = Store.FindContainer(request.ContextID);
                return new RalnoTo.CustomField.CustomFieldMessageResponse
                {
                    OperationResults = new[] { new RalnoTo.CustomField.OperationResult { Success = container != null, Message = StatusService.NotFound(container, request.ContextID) } },
                    CustomFieldDetails = container == null ? null : container.Fields.Select(f => new RalnoTo.CustomField.CustomFieldDetail
                    {
                        ID = f.ID,
                        Name = f.Name,
                        DataType = f.DataType,
                        DefaultValue = f.DefaultValue,
                        Mandatory = f.Mandatory,
                        MaxCharacters = f.MaxCharacters,
                        OrderNo = f.OrderNo,
                        Selections = f.Selections,
                        SelectionStartMarker = f.Selections == null ? null : "[",
                        SelectionEndMarker = f.Selections == null ? null : "]",
                        SelectionStringGuidSeparator = f.Selections == null ? null : "|"
                    }).ToArray()
                };
            }
        }
    }

    public class WorkflowService : RalnoTo.Workflow.IWorkflow
    {
        public RalnoTo.Workflow.WorkflowMessageResponse RetrieveInContext(RalnoTo.Workflow.WorkflowMessageRequest request)
        {
            lock (Store.Lock)
            {
                Store.Check<RalnoTo.Workflow.FaultInfo>(request.Token);
                Container container = Store.FindContainer(request.ContextID);
                return new RalnoTo.Workflow.WorkflowMessageResponse
                {
                    OperationResults = new[] { new RalnoTo.Workflow.OperationResult { Success = container != null, Message = StatusService.NotFound(container, request.ContextID) } },
                    WorkflowItems = container == null ? null : container.Workflows.Select(w => new RalnoTo.Workflow.WorkflowItem { ID = w.ID, Name = w.Name, Mandatory = w.Mandatory }).ToArray()
                };
            }
        }
    }
}
