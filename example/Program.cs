// InMemoryConnection (Elasticsearch.Net) stands in for the Elasticsearch server, which can't be had here.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Text;
using Elasticsearch.Net;
using GALREVAN.SearchService.Entities;
using Nest;

// DisableDirectStreaming makes the client buffer each request, so ApiCall.RequestBodyInBytes can
// be read back below; without it that property stays null.
var client = new ElasticClient(new ConnectionSettings(new SingleNodeConnectionPool(new Uri("http://localhost:9200")), new InMemoryConnection()).DefaultIndex("search").DisableDirectStreaming());
// AutoMap builds the field mappings from SearchDocument's properties, and printing the request
// body shows the mapping JSON that would be sent.
var created = client.Indices.Create("search", c => c.Map<SearchDocument>(m => m.AutoMap()));
Console.WriteLine(Encoding.UTF8.GetString(created.ApiCall.RequestBodyInBytes));

byte[] firstBody = null;
// The third tuple reuses id "1", so it goes to the same address as the first, PUT /search/_doc/1,
// and would replace that document.
foreach (var (id, title, price) in new[] { ("1", "Oak chair", 40m), ("2", "Pine table", 90m), ("1", "Oak chair, repainted", 45m) })
{
    var call = client.IndexDocument(new SearchDocument { Id = id, ApplicationId = "shop", Title = title, SearchKeyword = title, Original = new Product { Name = title, Price = price } }).ApiCall;
    // ??= keeps only the first body, the 40 oak chair, for the read-back below.
    firstBody ??= call.RequestBodyInBytes;
    Console.WriteLine($"{call.HttpMethod} {call.Uri.AbsolutePath}");
}

var unnamed = new SearchDocument { Id = "3" };
var results = new List<ValidationResult>();
// Passing true checks every property, and the missing ApplicationId fails its required check.
Validator.TryValidateObject(unnamed, new ValidationContext(unnamed), results, true);
Console.WriteLine(results[0].ErrorMessage);

// Reads the sent body back as a search hit would be read; the body has no highlight or score, so
// Highlight is empty and Score prints "none".
var hit = client.SourceSerializer.Deserialize<SearchDocumentResponseModel>(new MemoryStream(firstBody));
Console.WriteLine($"{hit.Title}; highlights: {hit.Highlight.Count}; score: {hit.Score?.ToString() ?? "none"}");
var product = hit.ConvertOriginal<Product>();
Console.WriteLine($"{product.Name} costs {product.Price}");

public class Product
{
    public string Name { get; set; }

    public decimal Price { get; set; }
}
