/*
 * Holds name, password, key and directory strings, with no logic of its own.
 */
namespace RalsaTo.Addins {
    public class DebugConnection {
        public string Name { get; set; }
        public string Password { get; set; }
        public string Key { get; set; }
        public string Directory { get; set; }
    }
}
