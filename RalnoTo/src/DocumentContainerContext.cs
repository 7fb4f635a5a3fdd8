using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RalnoTo.Helpers;

namespace RalnoTo
{
    /// <summary>
    /// The statuses and custom fields of the connection's document container, read through the
    /// connection's clients with its session token.
    /// </summary>
    public class DocumentContainerContext
    {
        private readonly Connection _connection;

        public DocumentContainerContext(Connection connection)
        {
            _connection = connection;
            Refresh();
        }

        public List<CustomFieldDetail> CustomFields { get; private set; }

        public List<Status.StatusItem> Statuses { get; private set; }

        /// <summary>
        /// Downloads the statuses and custom fields again.
        /// </summary>
        public void Refresh()
        {
            Guid id = _connection.DocumentContainerContextID;

            Status.StatusItem[] statuses;
            Status.StatusClient client = _connection.GetStatusClient();
            Status.OperationResult[] results = client.RetrieveInContext(id.ToString(), null, _connection.SessionToken, out statuses);
            client.Close();
            if (results != null && results.Length > 0 && !results[0].Success)
                throw new Exception(results[0].Message);

            Statuses = (statuses ?? new Status.StatusItem[0]).ToList();
            CustomFields = CustomFieldHelper.GetCustomFields(id, _connection).Select(f => (CustomFieldDetail)f).ToList();
        }

        /// <summary>
        /// Sets the revision that follows the latest one of the same-named document in the
        /// container (P01 -> P02, 3 -> 4, B -> C); a document not on the service yet starts at A.
        /// </summary>
        public void SetNextRevision(DocumentTask document)
        {
            Guid documentId = DocumentHelper.GetDocumentGuid(document.Name, _connection);
            string latest = documentId == Guid.Empty ? null : RevisionHelper.GetDocumentRevisions(documentId, _connection).LastOrDefault();
            document.Revision = NextReference(latest);
        }

        private static string NextReference(string reference)
        {
            if (String.IsNullOrEmpty(reference))
                return "A";

            Match number = Regex.Match(reference, @"^(.*?)(\d+)$");
            if (number.Success)
            {
                string digits = number.Groups[2].Value;
                return number.Groups[1].Value + (long.Parse(digits) + 1).ToString().PadLeft(digits.Length, '0');
            }

            char last = reference[reference.Length - 1];
            string head = reference.Substring(0, reference.Length - 1);
            if (!Char.IsLetter(last))
                throw new FormatException(String.Format("Revision '{0}' has no next reference.", reference));
            if (last != 'Z' && last != 'z')
                return head + (char)(last + 1);

            // Z -> AA, AZ -> BA
            char first = last == 'Z' ? 'A' : 'a';
            return (head.Length == 0 ? first.ToString() : NextReference(head)) + first;
        }
    }
}
