using System;

namespace Brarerel.Lambda.OpenApi.Attributes
{
    /// <summary>
    /// Groups tags into a logical category for OpenAPI documentation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class OpenApiTagGroupAttribute : Attribute
    {
        /// <summary>
        /// Gets the name of the tag group.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the tags that belong to this group.
        /// </summary>
        public string[] Tags { get; }

        /// <summary>
        /// With params, a call with no tags, such as ("Core"), yields an empty array rather than
        /// null.
        /// </summary>
        public OpenApiTagGroupAttribute(string name, params string[] tags)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            // An explicit null array is replaced with an empty one, so readers can enumerate Tags
            // without a null check.
            Tags = tags ?? Array.Empty<string>();
        }
    }
} 
