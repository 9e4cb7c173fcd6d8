using System;

namespace Brarerel.Lambda.OpenApi.Attributes
{
    /// <summary>
    /// Specifies example data for OpenAPI documentation.
    /// This allows providing examples of request/response payloads in the OpenAPI documentation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class OpenApiExampleAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets the status code this example applies to (default: 200).
        /// This should match one of the status codes defined in the method's response type attributes.
        /// </summary>
        public int StatusCode { get; set; } = 200;

        /// <summary>
        /// Gets the name of the example.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the value of the example.
        /// This can be a JSON string or any other serializable type.
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Gets or sets whether this is a request body example.
        /// </summary>
        public bool IsRequestExample { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenApiExampleAttribute"/> class.
        /// </summary>
        /// <param name="name">The name of the example.</param>
        /// <param name="value">The value of the example.</param>
        public OpenApiExampleAttribute(string name, string value)
        {
            // A null name compiles as an attribute argument, so this throw surfaces only when the
            // attribute is instantiated through reflection, not at build time.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            // Value is kept as the raw string; an empty string passes, and any JSON parsing or
            // matching against StatusCode and IsRequestExample happens elsewhere.
            Value = value ?? throw new ArgumentNullException(nameof(value));
        }
    }
} 
