/*
 * Empty marker attribute that carries no data and can only be placed on properties.
 */
using System;
using System.Security.Cryptography;

namespace App.Metadata
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyMarkerAttribute : Attribute {}
}
