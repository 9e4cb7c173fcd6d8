namespace Brarerel.Lambda.OpenApi.Attributes
{
    /// <summary>
    /// Defines the type of security scheme for OpenAPI.
    /// </summary>
    public enum OpenApiSecuritySchemeType
    {
        /// <summary>
        /// API Key based authentication.
        /// </summary>
        ApiKey,

        /// <summary>
        /// HTTP authentication scheme (Basic, Bearer, etc.).
        /// </summary>
        Http,

        /// <summary>
        /// OAuth 2.0 authentication.
        /// </summary>
        OAuth2,

        /// <summary>
        /// OpenID Connect authentication.
        /// </summary>
        OpenIdConnect
    }

    /// <summary>
    /// Specifies where the API key is located in the request.
    /// </summary>
    public enum ApiKeyLocation
    {
        /// <summary>
        /// API key in the header.
        /// </summary>
        Header,

        /// <summary>
        /// API key in the query string.
        /// </summary>
        Query,

        /// <summary>
        /// API key in a cookie.
        /// </summary>
        Cookie
    }
} 
