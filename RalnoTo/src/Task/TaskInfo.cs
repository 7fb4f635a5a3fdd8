using System.Runtime.Serialization;

namespace RalnoTo.Task
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [DataContract(Name="TaskInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class TaskInfo {}
}
