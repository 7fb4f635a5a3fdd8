/*
 * Table test of CustomFieldViewModel.IsValid. One field detail with MaxCharacters 3 and three
 * bracketed name|id selections is given each data type and value, and the expected validity is
 * checked.
 */
using RalnoTo;
using RalnoTo.ViewModels;
using Xunit;

namespace Tests.Library
{
    public class CustomFieldViewModelTests
    {
        /// <summary>
        /// The rows set the rules. A null value fails only when mandatory. STRING fails above three
        /// characters and NUMERIC needs a number. BOOLEAN takes yes as well as True but not maybe.
        /// DATE rejects an impossible month, and SELECTION accepts only a listed name such as MEP.
        /// </summary>
        [Theory]
        [InlineData("STRING", true, null, false)]
        [InlineData("STRING", false, null, true)]
        [InlineData("STRING", false, "abcd", false)]
        [InlineData("STRING", false, "abc", true)]
        [InlineData("NUMERIC", false, "1.5", true)]
        [InlineData("NUMERIC", false, "one", false)]
        [InlineData("BOOLEAN", false, "True", true)]
        [InlineData("BOOLEAN", false, "yes", true)]
        [InlineData("BOOLEAN", false, "maybe", false)]
        [InlineData("DATE", false, "2024-05-01", true)]
        [InlineData("DATE", false, "2024-13-45", false)]
        [InlineData("SELECTION", false, "MEP", true)]
        [InlineData("SELECTION", false, "Civil", false)]
        public void ValueMustSuitItsType(string dataType, bool mandatory, string value, bool valid)
        {
            var field = new CustomFieldViewModel(new CustomFieldDetail
            {
                DataType = dataType,
                Mandatory = mandatory,
                MaxCharacters = 3,
                Selections = "[Architecture|1][Structure|2][MEP|3]",
                SelectionStartMarker = "[",
                SelectionEndMarker = "]",
                SelectionStringGuidSeparator = "|"
            });
            field.Value = value;

            Assert.Equal(valid, field.IsValid);
        }
    }
}
