/*
 * Reads the workflows defined in a container through a client from the connection and tells
 * whether any is mandatory. The client is closed before a failed first operation result is thrown
 * as an Exception. A null workflow list counts as none mandatory.
 */
using System;
using System.Linq;
using RalnoTo.Workflow;

namespace RalnoTo.Helpers
{
    public static class WorkflowHelper
    {
        /// <summary>
        /// Whether a workflow of the container is mandatory.
        /// </summary>
        public static bool HasMandatoryWorkflow(Guid containerId, Connection connection)
        {
            WorkflowItem[] workflows;
            WorkflowClient client = connection.GetWorkflowClient();
            OperationResult[] results = client.RetrieveInContext(containerId.ToString(), null, connection.SessionToken, out workflows);
            client.Close();
            if (results != null && results.Length > 0 && !results[0].Success)
                throw new Exception(results[0].Message);

            return workflows != null && workflows.Any(w => w.Mandatory);
        }
    }
}
