using System;

namespace Brarovo.Framework.Attributes.JetBrains
{
    /// <summary>Marks a parameter, field or result that is never null, for the code analysis.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.ReturnValue)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
