/*
 * Lists context kinds; UNKNOWN comes first, so a default or zero value reads as UNKNOWN.
 */
namespace RalnoTo.UserControls
{
	public enum ContextType { UNKNOWN, ENTERPRISE, DOCUMENTFOLDER, DOCUMENT, PROJECT, SITE, DISTRIBUTIONFOLDER, ISSUEFOLDER, NOTIFICATIONFOLDER, MILESTONEMANAGERFOLDER, DISCUSSIONFOLDER, DYNAMICVIRTUALCONTAINER , TASKFOLDER}


}
