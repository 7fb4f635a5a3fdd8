using System;
using System.Linq;
using System.Runtime.Serialization;

namespace RalnoTo.Helpers
{
    /// <summary>
    /// Copies between the look-alike contract types of the service namespaces.
    /// </summary>
    public static class ConversionHelper
    {
        /// <summary>
        /// Copies each same-named property of source into a new TOut, converting nested contracts,
        /// arrays of them and enums (by name). A null source gives null.
        /// </summary>
        public static TOut Convert<TIn, TOut>(TIn source)
        {
            return (TOut)Convert(source, typeof(TOut));
        }

        private static object Convert(object source, Type target)
        {
            if (source == null)
                return null;
            if (target.IsInstanceOfType(source))
                return source;
            if (target.IsEnum)
                return Enum.Parse(target, source.ToString());
            if (target.IsArray)
            {
                var items = ((Array)source).Cast<object>().ToArray();
                var array = Array.CreateInstance(target.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                    array.SetValue(Convert(items[i], target.GetElementType()), i);
                return array;
            }
            if (source is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                return System.Convert.ChangeType(source, target);

            object result = Activator.CreateInstance(target);
            foreach (var property in target.GetProperties().Where(p => p.CanWrite && p.PropertyType != typeof(ExtensionDataObject)))
            {
                var from = source.GetType().GetProperty(property.Name);
                if (from != null && from.CanRead)
                    property.SetValue(result, Convert(from.GetValue(source, null), property.PropertyType), null);
            }
            return result;
        }
    }
}
