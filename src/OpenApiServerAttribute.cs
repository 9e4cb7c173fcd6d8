using System;

namespace Brarerel.Lambda.OpenApi.Attributes
{
    /// <summary>
    /// Specifies a server that provides the API.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class OpenApiServerAttribute : Attribute
    {
        /// <summary>
        /// Gets the URL of the server.
        /// </summary>
        public string Url { get; }

        /// <summary>
        /// Gets or sets the description of the server.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Servers accumulate at assembly level, so several instances may exist.
        /// </summary>
        public OpenApiServerAttribute(string url)
        {
            // Only null is rejected; an empty or relative URL is stored unchanged.
            Url = url ?? throw new ArgumentNullException(nameof(url));
        }
    }
} 
