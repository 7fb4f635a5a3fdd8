/*
 * Kinds of view: sheet, model, schedule, or unknown.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RalsaTo
{
    public enum VIEW_TYPE
    {
        SHEET,
        MODEL,
        SCHEDULE,
        UNKNOWN
    }
}
