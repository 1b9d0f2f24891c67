/*
 * Marker attribute for properties, at most one per property, carrying no data.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    internal class MappedAttribute : Attribute
    {
        public MappedAttribute()
        {
        }
    }
}
