/*
 * Wraps a CustomFieldDetail for data binding, reading and writing every value straight through to
 * that object, so the view model keeps no state of its own beyond its event subscribers. Setting
 * Value raises change notices for Value, HasValue and IsValid, because the last two have no
 * backing fields and are recomputed on each read. IsValid picks its check from DataType. A
 * SELECTION field is checked against the texts that Selections parses out of Field.Selections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace RalnoTo.ViewModels
{
    /// <summary>
    /// Editable value of one custom field with its checks. The value is kept in Field.Value.
    /// </summary>
    public class CustomFieldViewModel : INotifyPropertyChanged
    {
        public CustomFieldViewModel(CustomFieldDetail field)
        {
            Field = field;
        }

        public CustomFieldDetail Field { get; private set; }

        public string Name
        {
            get { return Field.Name; }
        }

        public bool Mandatory
        {
            get { return Field.Mandatory; }
        }

        /// <summary>
        /// The member that Field.DataType names; an unknown name is taken as STRING.
        /// </summary>
        public CustomFieldType DataType
        {
            get
            {
                CustomFieldType type;
                // The parse ignores case, so "numeric" gives NUMERIC. A null or unmatched name
                // falls back to STRING, which IsValid checks only by length.
                return Enum.TryParse(Field.DataType, true, out type) ? type : CustomFieldType.STRING;
            }
        }

        public string Value
        {
            get { return Field.Value; }
            // Without the HasValue and IsValid notices, bound views would keep showing the
            // validity of the old value.
            set
            {
                Field.Value = value;
                OnPropertyChanged("Value");
                OnPropertyChanged("HasValue");
                OnPropertyChanged("IsValid");
            }
        }

        public bool HasValue
        {
            // Null and "" both count as no value. A value of only spaces counts as a value.
            get { return !String.IsNullOrEmpty(Value); }
        }

        /// <summary>
        /// The texts of Field.Selections: each item stands between the start and end markers, and
        /// within it the text comes before the text/guid separator.
        /// </summary>
        public IEnumerable<string> Selections
        {
            get
            {
                string selections = Field.Selections ?? "";
                string start = Field.SelectionStartMarker, end = Field.SelectionEndMarker, separator = Field.SelectionStringGuidSeparator;
                // Split drops empty items. Example with start "[", end "]" and separator "|":
                // "[Red|g1][Blue|g2]" splits into "[Red|g1" and "[Blue|g2", and the steps below
                // reduce these to "Red" and "Blue".
                IEnumerable<string> items = String.IsNullOrEmpty(end) ? new[] { selections } : selections.Split(new[] { end }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in items)
                {
                    string text = item;
                    // Everything up to and including the first start marker is dropped; an item
                    // without one is kept whole.
                    if (!String.IsNullOrEmpty(start) && text.Contains(start))
                        text = text.Substring(text.IndexOf(start, StringComparison.Ordinal) + start.Length);
                    if (!String.IsNullOrEmpty(separator) && text.Contains(separator))
                        text = text.Substring(0, text.IndexOf(separator, StringComparison.Ordinal));
                    // Blank texts are skipped, but the texts returned are not trimmed, so
                    // IsValid's exact match needs Value to carry the same surrounding spaces.
                    if (text.Trim().Length > 0)
                        yield return text;
                }
            }
        }

        /// <summary>
        /// A mandatory field needs a value, and a value must read as the field's type.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // An empty value is valid only for a field that isn't mandatory, whatever its
                // type; the type checks below run only on non-empty values.
                if (!HasValue)
                    return !Mandatory;

                double d;
                DateTime date;
                bool b;
                switch (DataType)
                {
                    case CustomFieldType.NUMERIC:
                        // NumberStyles.Float with the invariant culture accepts "1.5" and "-2e3"
                        // but rejects "1,5" and "1,500", since group separators aren't allowed.
                        // GetDouble parses the same way, so a value that passes here parses there.
                        return Double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
                    case CustomFieldType.BOOLEAN:
                        return TryGetBool(Value, out b);
                    case CustomFieldType.DATE:
                        return DateTime.TryParse(Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
                    case CustomFieldType.SELECTION:
                        // Selections is parsed again on each call, and the match is exact and
                        // case-sensitive.
                        return Selections.Contains(Value);
                    default:
                        // With MinCharacters 2 and MaxCharacters 0, "ab" passes and "a" fails; a
                        // MaxCharacters of zero or less sets no upper limit.
                        return Value.Length >= Field.MinCharacters && (Field.MaxCharacters <= 0 || Value.Length <= Field.MaxCharacters);
                }
            }
        }

        public void SetToDefaultValue()
        {
            // Assigning through the Value setter makes the change notices fire; a null default
            // leaves the field without a value.
            Value = Field.DefaultValue;
        }

        public double GetDouble()
        {
            // Throws for an empty or malformed value, so it is meant for values that passed
            // IsValid.
            return Double.Parse(Value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public bool GetBool()
        {
            bool b;
            // Uses the same rules as IsValid's BOOLEAN check, so a value that is valid as a
            // BOOLEAN never throws here.
            if (!TryGetBool(Value, out b))
                throw new FormatException(String.Format("'{0}' is not a yes/no value.", Value));
            return b;
        }

        private static bool TryGetBool(string value, out bool b)
        {
            // "True" and "false" are accepted in any case. Otherwise "YES" gives true and "no"
            // gives false, both case-insensitive. "maybe" returns false and leaves b false.
            if (Boolean.TryParse(value, out b))
                return true;
            b = String.Equals(value, "yes", StringComparison.OrdinalIgnoreCase);
            return b || String.Equals(value, "no", StringComparison.OrdinalIgnoreCase);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
