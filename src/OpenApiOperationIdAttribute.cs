using System;

namespace Brarerel.Lambda.OpenApi.Attributes
{
    /// <summary>
    /// Specifies a custom operation ID for an API operation.
    /// Operation IDs must be unique across all operations in the OpenAPI document.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class OpenApiOperationIdAttribute : Attribute
    {
        /// <summary>
        /// Gets the operation ID.
        /// </summary>
        public string OperationId { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenApiOperationIdAttribute"/> class.
        /// </summary>
        /// <param name="operationId">The operation ID to use.</param>
        public OpenApiOperationIdAttribute(string operationId)
        {
            // Only null is rejected here. The uniqueness of operation IDs across the document is
            // not checked by this attribute, and an empty string passes.
            OperationId = operationId ?? throw new ArgumentNullException(nameof(operationId));
        }
    }
} 
