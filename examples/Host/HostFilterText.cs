using System;

namespace Host
{
    /// <summary>
    /// Fills a filter from its command-line form "Name=value;Name=value" (property names, each
    /// value in the form of a command-line argument: enum values by name, dates as yyyy-MM-dd, id
    /// lists as ids separated by commas); properties not named keep their defaults.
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

                var text = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                property.SetValue(filter, Program.Convert(text, property.PropertyType));
            }

            return filter;
        }
    }
}
