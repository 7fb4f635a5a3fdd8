/*
 * File-name helpers for strings, both based on Path.GetInvalidFileNameChars: IsValidFileName
 * rejects null, empty or any invalid character, and FixFileName replaces each invalid character
 * with an underscore.
 */
using System.IO;

namespace RalsaTo.Extensions
{
    public static class StringExtensions
    {
        public static bool IsValidFileName(this string name)
        {
            // Check for null or empty
            if (string.IsNullOrEmpty(name)) return false;

            // Check for invalid characters
            return (name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0);
        }

        public static string FixFileName(this string name)
        {
            // Null and empty pass through unchanged, so the result can still fail IsValidFileName.
            if (string.IsNullOrEmpty(name))
                return name;

            foreach (var c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }
    }
}
