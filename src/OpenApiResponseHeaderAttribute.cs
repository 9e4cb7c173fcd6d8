using System;

namespace Brarerel.Lambda.OpenApi.Attributes
{
    /// <summary>
    /// Specifies response headers that can be returned by an API operation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class OpenApiResponseHeaderAttribute : Attribute
    {
        /// <summary>
        /// Gets the name of the response header.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets or sets the description of the response header.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the status code this header applies to (default: 200).
        /// </summary>
        public int StatusCode { get; set; } = 200;

        /// <summary>
        /// Gets or sets whether this header is required.
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// Gets or sets the type of the header value.
        /// </summary>
        public Type Type { get; set; } = typeof(string);

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenApiResponseHeaderAttribute"/> class.
        /// </summary>
        /// <param name="name">The name of the response header.</param>
        public OpenApiResponseHeaderAttribute(string name)
        {
            // Only null is rejected; the header name is stored with its casing and spacing
            // unchanged. Several headers may share one name when they differ by StatusCode, since
            // the attribute allows multiples.
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }
    }
} 
