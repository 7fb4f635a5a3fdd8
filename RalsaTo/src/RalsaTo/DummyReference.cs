/*
 * Declares an empty public class with no members or behavior.
 */
using Autodesk.Revit.Attributes;


namespace RalsaTo
{
    public class DummyReference
    {
    }
}
