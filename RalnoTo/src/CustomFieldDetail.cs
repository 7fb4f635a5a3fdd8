using System;
using RalnoTo.Status;
using RalnoTo.Helpers;

namespace RalnoTo
{
    /// <summary>
    /// Represents a calteFen specific CustomField.
    /// </summary>
    public class CustomFieldDetail
    {
        /// <summary>
        /// Gets or sets the CustomField identifier.
        /// </summary>
        public System.Guid ID { get; set; }

        /// <summary>
        /// Gets or sets the value describing the time at which the object was modified.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the Urls required to access objects using the API.
        /// </summary>
        public Url[] Urls { get; set; }

        /// <summary>
        /// Gets or sets the CustomField data type.
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// Gets or sets the default value of the CustomField if not null.
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// Gets or sets the description of the CustomField.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the used form template if it has been filled in at least for one object.
        /// </summary>
        public System.Guid FormTemplateID { get; set; }

        /// <summary>
        /// Gets or sets the name of the form template in which the CustomField is used.
        /// </summary>
        public string FormTemplateName { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the group.
        /// </summary>
        public System.Guid GroupID { get; set; }

        /// <summary>
        /// Gets or sets the name of the group.
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Gets or sets the input method for the CustomField.
        /// </summary>
        public string InputMethod { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the object is selected.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the CustomField represents a total value.
        /// </summary>
        public bool IsTotal { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the CustomField is mandatory.
        /// </summary>
        public bool Mandatory { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of characters to be entered in the CustomField.
        /// </summary>
        public int MaxCharacters { get; set; }

        /// <summary>
        /// Gets or sets the minimum number of characters to be entered in the CustomField.
        /// </summary>
        public int MinCharacters { get; set; }

        /// <summary>
        /// Gets or sets the name of the CustomField.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the order number of the CustomField.
        /// </summary>
        public int OrderNo { get; set; }

        /// <summary>
        /// Gets or sets the selection end marker when multiList or comboList is used.
        /// </summary>
        public string SelectionEndMarker { get; set; }

        /// <summary>
        /// Gets or sets the selection start marker when multiList or comboList is used.
        /// </summary>
        public string SelectionStartMarker { get; set; }

        /// <summary>
        /// Gets or sets the selection string guid separator when multiList or comboList is used.
        /// </summary>
        public string SelectionStringGuidSeparator { get; set; }

        /// <summary>
        /// Gets or sets the user defined selections if input method is multiList or comboList.
        /// </summary>
        public string Selections { get; set; }

        /// <summary>
        /// Gets or sets the value of the CustomField.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The conversions below let this type stand in for the CustomField, Revision and Document
        /// service variants of the same record. The library helper does the copying between each
        /// pair.
        /// </summary>
        public static implicit operator CustomFieldDetail(CustomField.CustomFieldDetail d)
        {
            // The conversion is implicit, so it runs silently on assignment or argument passing.
            // Each conversion produces a separate object, so changes to the converted copy are not
            // reflected in the source.
            return ConversionHelper.Convert<CustomField.CustomFieldDetail, CustomFieldDetail>(d);
        }

        public static implicit operator CustomField.CustomFieldDetail(CustomFieldDetail d)
        {
            return ConversionHelper.Convert<CustomFieldDetail, CustomField.CustomFieldDetail>(d);
        }

        /// <summary>
        /// The Revision and Document variants are separate proxy types with the same shape. Each
        /// needs its own pair of operators, because C# does not chain user-defined conversions.
        /// </summary>
        public static implicit operator CustomFieldDetail(Revision.CustomFieldDetail d)
        {
            return ConversionHelper.Convert<Revision.CustomFieldDetail, CustomFieldDetail>(d);
        }

        public static implicit operator Revision.CustomFieldDetail(CustomFieldDetail d)
        {
            return ConversionHelper.Convert<CustomFieldDetail, Revision.CustomFieldDetail>(d);
        }

        public static implicit operator CustomFieldDetail(Document.CustomFieldDetail d)
        {
            return ConversionHelper.Convert<Document.CustomFieldDetail, CustomFieldDetail>(d);
        }

        public static implicit operator Document.CustomFieldDetail(CustomFieldDetail d)
        {
            return ConversionHelper.Convert<CustomFieldDetail, Document.CustomFieldDetail>(d);
        }
    }
}
