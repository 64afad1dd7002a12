/*
 * Marker attribute with no members, allowed on parameters, fields, properties and return values.
 */
using System;

namespace Brarovo.Framework.Attributes.JetBrains
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.ReturnValue)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
