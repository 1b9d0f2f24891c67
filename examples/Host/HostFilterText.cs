using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Host
{
    /// <summary>
    /// Fills a filter from its command-line form "Name=value;Name=value" (property names, enum
    /// values by name, dates as yyyy-MM-dd, id lists as ids separated by commas); properties not
    /// named keep their defaults.
    /// </summary>
    public static class HostFilterText
    {
        public static T Fill<T>(T filter, string value)
        {
            foreach (var pair in value.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split('=', 2);
                var property = typeof(T).GetProperty(parts[0].Trim());
                if (property == null)
                {
                    throw new ArgumentException($"{typeof(T).Name} has no property {parts[0]}.");
                }

                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                var text = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                object converted = text == "null" ? null
                    : type.IsEnum ? Enum.Parse(type, text, true)
                    : type == typeof(DateTime) ? DateTime.Parse(text, CultureInfo.InvariantCulture)
                    : typeof(IEnumerable<int>).IsAssignableFrom(type) ? text.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i, CultureInfo.InvariantCulture)).ToList()
                    : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                property.SetValue(filter, converted);
            }

            return filter;
        }
    }
}
