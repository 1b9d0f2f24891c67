/*
 * Declares a data-free marker attribute that can be placed at most once on a property.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    internal class MappedAttribute : Attribute
    {
    }
}
