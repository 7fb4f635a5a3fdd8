/*
 * Revit command that opens a fixed help page URL with Process.Start, which passes it to the
 * system's default handler, and then reports success.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Diagnostics;

namespace RalsaTo.Addins {
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    class Help : IExternalCommand {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements) {
            string url = "http://help.example/Advanced/RevitPlugin/tabid/485/language/en-GB/Default.aspx";
            Process.Start(url);
            return Result.Succeeded;
        }
    }
}
