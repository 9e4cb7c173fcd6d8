using System;

namespace Brarerel.Lambda.OpenApi.Attributes
{
    /// <summary>
    /// Specifies external documentation for an API or assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Assembly)]
    public class OpenApiExternalDocsAttribute : Attribute
    {
        /// <summary>
        /// Gets the URL to external documentation.
        /// </summary>
        public string Url { get; }

        /// <summary>
        /// Gets or sets the description of the external documentation.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Url is the only constructor input, so every instance carries a non-null link while
        /// Description stays optional.
        /// </summary>
        public OpenApiExternalDocsAttribute(string url)
        {
            // Only null is rejected; an empty or malformed URL is stored as given.
            Url = url ?? throw new ArgumentNullException(nameof(url));
        }
    }
} 
