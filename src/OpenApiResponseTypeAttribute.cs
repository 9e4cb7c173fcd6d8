using System;

namespace Brarerel.Lambda.OpenApi.Attributes
{
    /// <summary>
    /// Specifies an alternative response type for an API operation.
    /// This allows APIs to return different types of objects depending on business logic,
    /// which will then be surfaced in the OpenAPI documentation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class OpenApiResponseTypeAttribute : Attribute
    {
        /// <summary>
        /// Gets the response type that this operation can return.
        /// </summary>
        public Type ResponseType { get; }

        /// <summary>
        /// Gets the HTTP status code associated with this response type.
        /// A success status code (2xx) indicates a normal response, while a failure status code (4xx/5xx)
        /// indicates the response type is used when the operation fails.
        /// </summary>
        public int StatusCode { get; }

        /// <summary>
        /// Gets or sets the description of the response in this scenario.
        /// This can be used to explain when and why this response type would be returned.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenApiResponseTypeAttribute"/> class.
        /// </summary>
        /// <param name="responseType">The type of response that can be returned.</param>
        /// <param name="statusCode">The HTTP status code associated with this response (default: 200).</param>
        public OpenApiResponseTypeAttribute(Type responseType, int statusCode = 200)
        {
            // Unlike the other attributes' constructors, this one has no null guard, so a null
            // type is stored as given.
            ResponseType = responseType;
            // Any int is accepted, including values outside the HTTP range. The 2xx versus 4xx/5xx
            // reading from the property summary is applied by whatever reads this attribute, not
            // here.
            StatusCode = statusCode;
        }
    }
} 
