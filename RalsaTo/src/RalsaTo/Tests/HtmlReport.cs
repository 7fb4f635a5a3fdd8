/*
 * Collects test results as HTML table rows in a StringBuilder and builds the whole page again on
 * each read of HTML. The three result methods differ only in their label, which serves both as the
 * row's CSS class and as its Result cell.
 */
using System.Net;
using System.Text;

namespace RalsaTo.Tests
{
    /// <summary>
    /// The report RunTestsFromRevit writes: one table row a test, then the Appendix, which is HTML.
    /// </summary>
    class HtmlReport
    {
        private readonly StringBuilder _rows = new StringBuilder();

        public string Appendix { get; set; } = "";

        public void Success(string test, string message, long milliseconds)
        {
            // A passing test has no stack trace. HtmlEncode returns null for it, and AppendFormat
            // prints null as nothing, leaving an empty pre cell.
            AddRow("Passed", test, message, milliseconds, null);
        }

        public void AssertionFailed(string test, string message, long milliseconds, string stackTrace)
        {
            AddRow("Failed", test, message, milliseconds, stackTrace);
        }

        public void Error(string test, string message, long milliseconds, string stackTrace)
        {
            AddRow("Error", test, message, milliseconds, stackTrace);
        }

        private void AddRow(string result, string test, string message, long milliseconds, string stackTrace)
        {
            // The test name, message and stack trace are HTML-encoded; the label is one of the
            // three fixed words and is inserted as is.
            _rows.AppendFormat("<tr class=\"{0}\"><td>{1}</td><td>{0}</td><td>{2}</td><td>{3} ms</td><td><pre>{4}</pre></td></tr>\n",
                result, WebUtility.HtmlEncode(test), WebUtility.HtmlEncode(message), milliseconds, WebUtility.HtmlEncode(stackTrace));
        }

        public string HTML
        {
            get
            {
                // Passed rows get a green background and Failed and Error rows a red one through
                // the CSS classes. Appendix is inserted unencoded after the table.
                return "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>belmeVia tests</title>\n"
                    + "<style>td, th { border: 1px solid #ccc; padding: 4px; } .Passed { background: #dfd; } .Failed, .Error { background: #fdd; }</style></head>\n"
                    + "<body><h1>belmeVia tests</h1>\n<table><tr><th>Test</th><th>Result</th><th>Message</th><th>Time</th><th>Stack trace</th></tr>\n"
                    + _rows + "</table>\n" + Appendix + "\n</body></html>\n";
            }
        }
    }
}
