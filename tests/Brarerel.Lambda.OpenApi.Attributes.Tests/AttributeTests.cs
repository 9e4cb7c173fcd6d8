/*
 * Xunit tests that apply OpenAPI attributes to this test assembly, to OrderFunction's methods and
 * to an Order property, then read them back through reflection. They check stored values,
 * defaults, allowed targets and null handling. The helpers On, OnAssembly and ValidOn wrap the
 * reflection lookups. Multi-valued results are sorted before comparison so that no test depends on
 * the order reflection returns attributes in. Constructor checks only run when reflection builds
 * an attribute instance, so the null-argument cases sit on methods that are read only by the test
 * expecting the exception.
 */
using System;
using System.Linq;
using System.Reflection;
using Brarerel.Lambda.OpenApi.Attributes;
using Xunit;

[assembly: OpenApiExampleConfig]
[assembly: OpenApiExternalDocs("https://docs.example.com", Description = "Guide")]
[assembly: OpenApiServer("https://api.example.com", Description = "Production")]
[assembly: OpenApiServer("/local")]
[assembly: OpenApiTagGroup("Orders", "Carts", "Checkout")]
[assembly: OpenApiTagGroup("Core")]
[assembly: OpenApiTagGroup("Legacy", null)]

namespace Brarerel.Lambda.OpenApi.Attributes.Tests
{
    public class Order
    {
        [OpenApiIgnore]
        public string InternalNote { get; set; }
    }

    public class OrderFunction
    {
        [OpenApiOperationId("getOrder")]
        [OpenApiExternalDocs("https://docs.example.com/orders")]
        [OpenApiExample("Request", "{\"id\": \"1\"}", IsRequestExample = true)]
        [OpenApiExample("NotFound", "{ \"message\": \"none\" }", StatusCode = 404)]
        [OpenApiResponseHeader("X-Request-Id")]
        [OpenApiResponseHeader("Retry-After", StatusCode = 429, Type = typeof(int), Required = true, Description = "Seconds")]
        [OpenApiResponseType(typeof(Order))]
        [OpenApiResponseType(typeof(string), 404, Description = "No such order")]
        public Order GetOrder(string id, [OpenApiIgnore] string traceId) => null;

        /// <summary>
        /// An empty operation id is accepted, unlike null, which throws.
        /// </summary>
        [OpenApiOperationId("")]
        [OpenApiResponseType(null)]
        public void Ping() { }
    }

    /// <summary>
    /// Each method's attribute passes null for one required argument. The ArgumentNullException
    /// appears only when GetCustomAttributes builds the instance, not when the type loads.
    /// </summary>
    public class NullArguments
    {
        [OpenApiExample(null, "{}")] public void ExampleName() { }
        [OpenApiExample("Name", null)] public void ExampleValue() { }
        [OpenApiExternalDocs(null)] public void ExternalDocsUrl() { }
        [OpenApiOperationId(null)] public void OperationId() { }
        [OpenApiResponseHeader(null)] public void ResponseHeaderName() { }
    }

    public class AttributeTests
    {
        /// <summary>
        /// Looks up a public method of OrderFunction by name and returns every attribute of type T
        /// on it.
        /// </summary>
        private static T[] On<T>(string method) where T : Attribute =>
            typeof(OrderFunction).GetMethod(method).GetCustomAttributes<T>().ToArray();

        /// <summary>
        /// Reads the assembly-level attributes declared at the top of this file.
        /// </summary>
        private static T[] OnAssembly<T>() where T : Attribute => typeof(AttributeTests).Assembly.GetCustomAttributes<T>().ToArray();

        /// <summary>
        /// Returns the targets from the attribute's AttributeUsage, which lets tests pin where each
        /// attribute may be applied.
        /// </summary>
        private static AttributeTargets ValidOn<T>() => typeof(T).GetCustomAttribute<AttributeUsageAttribute>().ValidOn;

        [Fact]
        public void ExamplesCarryTheirValuesAndDefaultTo200()
        {
            // Sorting by name puts "NotFound" before "Request".
            var examples = On<OpenApiExampleAttribute>("GetOrder").OrderBy(e => e.Name).ToArray();

            Assert.Equal(2, examples.Length);
            Assert.Equal(("NotFound", "{ \"message\": \"none\" }", 404, false),
                (examples[0].Name, examples[0].Value, examples[0].StatusCode, examples[0].IsRequestExample));
            // The request example sets no StatusCode, so it reports the default of 200.
            Assert.Equal(("Request", "{\"id\": \"1\"}", 200, true),
                (examples[1].Name, examples[1].Value, examples[1].StatusCode, examples[1].IsRequestExample));
        }

        [Fact]
        public void ExampleConfigIsAssemblyOnlyWithItsDefaults()
        {
            var config = Assert.Single(OnAssembly<OpenApiExampleConfigAttribute>());

            Assert.Equal(AttributeTargets.Assembly, ValidOn<OpenApiExampleConfigAttribute>());
            // Applied with no arguments, the config reports GenerateDefaults false and
            // ComposeFromProperties true.
            Assert.False(config.GenerateDefaults);
            Assert.True(config.ComposeFromProperties);
        }

        [Fact]
        public void ExternalDocsOnMethodAndAssembly()
        {
            var onMethod = Assert.Single(On<OpenApiExternalDocsAttribute>("GetOrder"));
            var onAssembly = Assert.Single(OnAssembly<OpenApiExternalDocsAttribute>());

            // The method-level docs set no Description, so it stays null.
            Assert.Equal(("https://docs.example.com/orders", null), (onMethod.Url, onMethod.Description));
            Assert.Equal(("https://docs.example.com", "Guide"), (onAssembly.Url, onAssembly.Description));
        }

        [Fact]
        public void IgnoreMarksParametersAndPropertiesOnly()
        {
            var parameters = typeof(OrderFunction).GetMethod("GetOrder").GetParameters();

            Assert.Equal(AttributeTargets.Parameter | AttributeTargets.Property, ValidOn<OpenApiIgnoreAttribute>());
            // Parameters come in declaration order: id is not marked (false) and traceId is marked
            // (true).
            Assert.Equal(new[] { false, true }, parameters.Select(p => p.IsDefined(typeof(OpenApiIgnoreAttribute))));
            Assert.True(typeof(Order).GetProperty("InternalNote").IsDefined(typeof(OpenApiIgnoreAttribute)));
        }

        [Fact]
        public void OperationIdIsKeptAndMayBeEmpty()
        {
            Assert.Equal("getOrder", Assert.Single(On<OpenApiOperationIdAttribute>("GetOrder")).OperationId);
            Assert.Equal("", Assert.Single(On<OpenApiOperationIdAttribute>("Ping")).OperationId);
        }

        [Fact]
        public void ResponseHeadersCarryTheirValuesAndDefaults()
        {
            // Sorting by status code puts the default 200 header before the 429 one.
            var headers = On<OpenApiResponseHeaderAttribute>("GetOrder").OrderBy(h => h.StatusCode).ToArray();

            Assert.Equal(2, headers.Length);
            // With only a name given, the header defaults to status 200, type string, not required
            // and no description.
            Assert.Equal(("X-Request-Id", 200, typeof(string), false, null),
                (headers[0].Name, headers[0].StatusCode, headers[0].Type, headers[0].Required, headers[0].Description));
            Assert.Equal(("Retry-After", 429, typeof(int), true, "Seconds"),
                (headers[1].Name, headers[1].StatusCode, headers[1].Type, headers[1].Required, headers[1].Description));
        }

        [Fact]
        public void ResponseTypesCarryTheirValuesAndDefaultTo200()
        {
            var types = On<OpenApiResponseTypeAttribute>("GetOrder").OrderBy(t => t.StatusCode).ToArray();

            Assert.Equal(2, types.Length);
            Assert.Equal((typeof(Order), 200, null), (types[0].ResponseType, types[0].StatusCode, types[0].Description));
            Assert.Equal((typeof(string), 404, "No such order"), (types[1].ResponseType, types[1].StatusCode, types[1].Description));
        }

        [Fact]
        public void SecurityEnumsHoldTheirMembersInOrder()
        {
            // Enum.GetNames orders names by underlying value, so these asserts also fix the
            // members' numeric order.
            Assert.Equal(new[] { "ApiKey", "Http", "OAuth2", "OpenIdConnect" }, Enum.GetNames(typeof(OpenApiSecuritySchemeType)));
            Assert.Equal(new[] { "Header", "Query", "Cookie" }, Enum.GetNames(typeof(ApiKeyLocation)));
        }

        [Fact]
        public void ServersAccumulateOnTheAssembly()
        {
            // Sorting by URL removes any dependence on declaration order. A relative URL such as
            // "/local" is accepted.
            var servers = OnAssembly<OpenApiServerAttribute>().OrderBy(s => s.Url).ToArray();

            Assert.Equal(new[] { ("/local", null), ("https://api.example.com", "Production") },
                servers.Select(s => (s.Url, s.Description)));
        }

        [Fact]
        public void TagGroupsCarryTheirTags()
        {
            // The first constructor argument is the group name and the rest are its tags, so
            // "Orders" does not appear in Tags.
            var orders = Assert.Single(OnAssembly<OpenApiTagGroupAttribute>(), g => g.Name == "Orders");

            Assert.Equal(new[] { "Carts", "Checkout" }, orders.Tags);
        }

        [Fact]
        public void NullRulesHoldWhenReadThroughReflection()
        {
            // Reading the method's attributes must throw, and ParamName must name the constructor
            // parameter that received null.
            void Throws(string method, string parameter)
            {
                var ex = Assert.Throws<ArgumentNullException>(() => typeof(NullArguments).GetMethod(method).GetCustomAttributes());
                Assert.Equal(parameter, ex.ParamName);
            }

            Throws("ExampleName", "name");
            Throws("ExampleValue", "value");
            Throws("ExternalDocsUrl", "url");
            Throws("OperationId", "operationId");
            Throws("ResponseHeaderName", "name");
            // Server and tag group are constructed directly rather than applied to the assembly,
            // where a throwing instance would break every OnAssembly read of that type.
            Assert.Equal("url", Assert.Throws<ArgumentNullException>(() => new OpenApiServerAttribute(null)).ParamName);
            Assert.Equal("name", Assert.Throws<ArgumentNullException>(() => new OpenApiTagGroupAttribute(null)).ParamName);

            Assert.Null(Assert.Single(On<OpenApiResponseTypeAttribute>("Ping")).ResponseType);
            var groups = OnAssembly<OpenApiTagGroupAttribute>();
            // Core passes no tags and Legacy passes an explicit null array. Both end up with an
            // empty Tags collection, not null.
            Assert.Empty(Assert.Single(groups, g => g.Name == "Core").Tags);
            Assert.Empty(Assert.Single(groups, g => g.Name == "Legacy").Tags);
        }
    }
}
