using System;

namespace Brarerel.Lambda.OpenApi.Attributes
{
    /// <summary>
    /// Configures the OpenAPI example generation behavior for an assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class OpenApiExampleConfigAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets whether to automatically generate default examples for response models.
        /// This will compose examples from the model properties.
        /// </summary>
        public bool GenerateDefaults { get; set; } = false;

        /// <summary>
        /// Gets or sets whether to compose response examples from response model properties.
        /// When true, the generator will attempt to compose examples from the model's properties.
        /// </summary>
        public bool ComposeFromProperties { get; set; } = true;
    }
} 
