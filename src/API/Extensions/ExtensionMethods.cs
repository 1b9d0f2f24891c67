using System;
using System.ComponentModel;
using System.Reflection;

namespace VALNEVIK.Huxley.API.Extensions
{
    /// <summary>
    /// Helpers over API values.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// The text of the value's Description attribute, or the value's name when it has none.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute != null ? attribute.Description : value.ToString();
        }
    }
}
