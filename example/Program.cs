/*
 * Reads the OpenAPI attributes placed on this assembly, on PetFunction.CreatePet, on its
 * parameters and on Pet's properties through reflection, and prints what each one holds. Main
 * reads assembly attributes first and method attributes second, passing each to Print. Print
 * formats only the attribute types it knows and skips all others. Parameters and properties are
 * checked only for the ignore marker, and the run ends with the member names of the two security
 * enums.
 */
using System;
using System.Reflection;
using Brarerel.Lambda.OpenApi.Attributes;

[assembly: OpenApiExampleConfig]
[assembly: OpenApiExternalDocs("https://wiki.example.org/pets")]
[assembly: OpenApiServer("https://pets.example.org", Description = "Live")]
[assembly: OpenApiServer("http://localhost:3000")]
[assembly: OpenApiTagGroup("Store", "Pets", "Orders")]
[assembly: OpenApiTagGroup("Admin")]

public class Pet
{
    public string Name { get; set; }

    /// <summary>
    /// Only the ignore marker is read back for this property, so Main prints ignored=True for
    /// OwnerSecret and ignored=False for Name.
    /// </summary>
    [OpenApiIgnore]
    public string OwnerSecret { get; set; }
}

public class PetFunction
{
    [OpenApiOperationId("createPet")]
    [OpenApiExample("NewPet", "{\"name\": \"Rex\"}", IsRequestExample = true)]
    [OpenApiExample("Created", "{\"name\": \"Rex\"}", StatusCode = 201)]
    [OpenApiResponseHeader("Location", StatusCode = 201, Description = "New pet's URL")]
    [OpenApiResponseHeader("X-Rate-Limit", Type = typeof(int), Required = true)]
    [OpenApiResponseType(typeof(Pet), 201, Description = "Created")]
    [OpenApiResponseType(typeof(string))]
    public Pet CreatePet(Pet pet, [OpenApiIgnore] string requestId) => pet;
}

public static class Program
{
    public static void Main()
    {
        var method = typeof(PetFunction).GetMethod(nameof(PetFunction.CreatePet));
        // Both server attributes and both tag groups print. "Store" is the group name and the rest
        // are its tags (Tags=[Pets, Orders]), while "Admin" has no tags and prints Tags=[].
        foreach (var a in typeof(Program).Assembly.GetCustomAttributes()) Print(a);
        foreach (var a in method.GetCustomAttributes()) Print(a);
        // Prints ignored=False for pet and ignored=True for requestId.
        foreach (var p in method.GetParameters())
            Console.WriteLine($"parameter {p.Name}: ignored={p.IsDefined(typeof(OpenApiIgnoreAttribute))}");
        foreach (var p in typeof(Pet).GetProperties())
            Console.WriteLine($"property {p.Name}: ignored={p.IsDefined(typeof(OpenApiIgnoreAttribute))}");
        Console.WriteLine($"security schemes: {string.Join(", ", Enum.GetNames(typeof(OpenApiSecuritySchemeType)))}");
        Console.WriteLine($"api key locations: {string.Join(", ", Enum.GetNames(typeof(ApiKeyLocation)))}");
    }

    private static void Print(Attribute attribute)
    {
        // For the Location header no Type is set, so it prints its default of String. Any
        // attribute not listed maps to null and is skipped below.
        var line = attribute switch
        {
            OpenApiExampleConfigAttribute c => $"GenerateDefaults={c.GenerateDefaults} ComposeFromProperties={c.ComposeFromProperties}",
            OpenApiExternalDocsAttribute d => $"Url={d.Url} Description={d.Description}",
            OpenApiServerAttribute s => $"Url={s.Url} Description={s.Description}",
            OpenApiTagGroupAttribute g => $"Name={g.Name} Tags=[{string.Join(", ", g.Tags)}]",
            OpenApiOperationIdAttribute o => $"OperationId={o.OperationId}",
            OpenApiExampleAttribute e => $"Name={e.Name} StatusCode={e.StatusCode} IsRequestExample={e.IsRequestExample} Value={e.Value}",
            OpenApiResponseHeaderAttribute h => $"Name={h.Name} StatusCode={h.StatusCode} Type={h.Type.Name} Required={h.Required} Description={h.Description}",
            OpenApiResponseTypeAttribute t => $"ResponseType={t.ResponseType.Name} StatusCode={t.StatusCode} Description={t.Description}",
            _ => null
        };
        // Strips the suffix from the type name, so OpenApiServerAttribute is labelled
        // OpenApiServer.
        if (line != null) Console.WriteLine($"{attribute.GetType().Name.Replace("Attribute", "")}: {line}");
    }
}
