/*
 * Five value kinds; STRING comes first, so a default value means STRING.
 */
namespace RalnoTo.ViewModels
{
	public enum CustomFieldType { STRING, DATE, NUMERIC, BOOLEAN, SELECTION }




}
