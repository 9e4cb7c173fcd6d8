using System;

namespace Brarerel.Lambda.OpenApi.Attributes
{
    /// <summary>
    /// Marks a parameter or property to be excluded from OpenAPI documentation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public class OpenApiIgnoreAttribute : Attribute
    {
    }
} 
