using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;

namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// The table and column names that an entity class is mapped to by its attributes.
    /// </summary>
    public static class EntityMappingExtensions
    {
        /// <summary>The name of the entity's [Table], or the class name without one.</summary>
        public static string GetTableName(this Type entityType)
        {
            return entityType.GetCustomAttribute<TableAttribute>()?.Name ?? entityType.Name;
        }

        /// <summary>The name of the property's [Column], or the property name without one.</summary>
        public static string GetColumnName(this Type entityType, string propertyName)
        {
            return entityType.GetProperty(propertyName)?.GetCustomAttribute<ColumnAttribute>()?.Name ?? propertyName;
        }
    }
}
