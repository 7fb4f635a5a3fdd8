/*
 * Reads a container's custom field definitions through a client built by the connection, and
 * answers whether any of them is mandatory. HasMandatoryCustomField calls GetCustomFields, so both
 * raise the same errors, and a container with no fields gives false.
 */
using System;
using System.Linq;
using RalnoTo.CustomField;

namespace RalnoTo.Helpers
{
    public static class CustomFieldHelper
    {
        /// <summary>
        /// The custom fields of the container.
        /// </summary>
        public static CustomField.CustomFieldDetail[] GetCustomFields(Guid containerId, Connection connection)
        {
            CustomField.CustomFieldDetail[] fields;
            CustomFieldClient client = connection.GetCustomFieldClient();
            OperationResult[] results = client.RetrieveInContext(containerId.ToString(), null, connection.SessionToken, out fields);
            client.Close();
            // Only the first operation result is checked: a failure there becomes an Exception
            // with its Message. A null or empty result array counts as success, and a null field
            // array becomes an empty one.
            if (results != null && results.Length > 0 && !results[0].Success)
                throw new Exception(results[0].Message);

            return fields ?? new CustomField.CustomFieldDetail[0];
        }

        /// <summary>
        /// Whether a custom field of the container is mandatory.
        /// </summary>
        public static bool HasMandatoryCustomField(Guid containerId, Connection connection)
        {
            return GetCustomFields(containerId, connection).Any(f => f.Mandatory);
        }
    }
}
