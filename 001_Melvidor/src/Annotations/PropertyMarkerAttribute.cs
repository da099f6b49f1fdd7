/*
 * Declares an empty marker attribute that can only be applied to properties.
 */
using System;

namespace Annotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyMarkerAttribute : Attribute
    {
    }
}
