/*
 * Availability rules that Revit checks to enable or gray out ribbon buttons. One needs an open
 * non-family document, one needs an open family document, and one always allows the command. The
 * CategorySet argument is ignored.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RalsaTo.Addins {
    public class ActiveDocumentAvailability : IExternalCommandAvailability {
        public bool IsCommandAvailable(UIApplication a, CategorySet b) {
            // With no document open, ActiveUIDocument is null, so it is checked before Document is
            // read.
            if (a.ActiveUIDocument == null) {
                return false;
            }
            if (a.ActiveUIDocument.Document == null) {
                return false;
            }
            if (a.ActiveUIDocument.Document.IsFamilyDocument) {
                return false;
            }
            return true;
        }
    }

    public class FamilyDocumentAvailability : IExternalCommandAvailability {
        public bool IsCommandAvailable(UIApplication a, CategorySet b) {
            if (a.ActiveUIDocument == null) {
                return false;
            }
            if (a.ActiveUIDocument.Document == null) {
                return false;
            }
            if (!a.ActiveUIDocument.Document.IsFamilyDocument) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Used by Log in and Help, so they work even before any document is opened.
    /// </summary>
    public class FullAvailability : IExternalCommandAvailability {
        public bool IsCommandAvailable(UIApplication a, CategorySet b) {
            return true;
        }
    }
}
