/*
 * Checks how SearchDocument is mapped, addressed, validated and read back, with no server
 * involved. A shared client over InMemoryConnection answers every call. Each test inspects the
 * request URI or the JSON body the client would send. The last test feeds a sent body back through
 * the client's source serializer to model a search hit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Text.Json;
using Elasticsearch.Net;
using Nest;
using Xunit;

namespace GALREVAN.SearchService.Entities.Tests
{
    public class SearchDocumentTests
    {
        public class Item
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// Buffered bodies make RequestBodyInBytes readable, and the default index "docs" appears
        /// in every request path.
        /// </summary>
        private static readonly ElasticClient Client = new ElasticClient(new ConnectionSettings(new SingleNodeConnectionPool(new Uri("http://localhost:9200")), new InMemoryConnection()).DefaultIndex("docs").DisableDirectStreaming());

        [Fact]
        public void MappingGivesEachFieldItsType()
        {
            var body = Client.Indices.Create("docs", c => c.Map<SearchDocument>(m => m.AutoMap())).ApiCall.RequestBodyInBytes;
            var props = JsonDocument.Parse(body).RootElement.GetProperty("mappings").GetProperty("properties");
            // Each comma group is a type followed by the fields that must have it. For example,
            // "nested aCLObject labelsObjs" asserts that both fields map as nested.
            foreach (var f in "keyword applicationId id code objectType originalType objectGetterService ownerId,text searchKeyword content,object parentIds additionInfo additionProperties metadata original,nested aCLObject labelsObjs".Split(','))
                foreach (var name in f.Split(' ')[1..])
                    Assert.Equal(f.Split(' ')[0], props.GetProperty(name).GetProperty("type").GetString());
        }

        [Fact]
        public void IdIsTheDocumentAddress()
        {
            // Id becomes the last path segment, and a given id makes the call a PUT.
            var first = Client.IndexDocument(new SearchDocument { Id = "a" }).ApiCall;
            Assert.Equal("PUT /docs/_doc/a", $"{first.HttpMethod} {first.Uri.AbsolutePath}");
            // Same id with different content gives the same URI, so re-indexing replaces the
            // stored document instead of adding one.
            Assert.Equal(first.Uri, Client.IndexDocument(new SearchDocument { Id = "a", Title = "t" }).ApiCall.Uri);
            Assert.NotEqual(first.Uri, Client.IndexDocument(new SearchDocument { Id = "b" }).ApiCall.Uri);
        }

        [Fact]
        public void NewRecordSendsEmptyCollections()
        {
            // A freshly constructed document must send its collections as empty JSON rather than
            // null or omitted.
            var sent = JsonDocument.Parse(Client.IndexDocument(new SearchDocument()).ApiCall.RequestBodyInBytes).RootElement;
            // Each token is field:expected raw JSON. For example, "metadata:{}" requires an empty
            // object.
            foreach (var f in "parentIds:[] additionInfo:[] labelsObjs:[] additionProperties:{} metadata:{} aCLObject:{}".Split(' '))
                Assert.Equal(f.Split(':')[1], sent.GetProperty(f.Split(':')[0]).GetRawText());
        }

        [Fact]
        public void ApplicationIdIsRequired()
        {
            var document = new SearchDocument();
            var results = new List<ValidationResult>();
            Assert.False(Validator.TryValidateObject(document, new ValidationContext(document), results, true));
            Assert.Equal(new[] { "ApplicationId" }, results[0].MemberNames);
            document.ApplicationId = "app";
            // results still holds the earlier failure, so only the return value proves the
            // document now passes.
            Assert.True(Validator.TryValidateObject(document, new ValidationContext(document), results, true));
        }

        [Fact]
        public void SentBodyReadsBackAndConvertsOriginal()
        {
            var hit = Client.SourceSerializer.Deserialize<SearchDocumentResponseModel>(new MemoryStream(Client.IndexDocument(new SearchDocument { Id = "r", Title = "T", Original = new Item { Name = "pen" } }).ApiCall.RequestBodyInBytes));
            // Highlight must come back as an empty collection, not null, and Score as null when
            // the body carries none.
            Assert.Equal(("r", "T", 0, null), (hit.Id, hit.Title, hit.Highlight.Count, hit.Score));
            // Original is not read back as Item but as a dictionary with camel-cased keys.
            Assert.Equal("pen", ((IDictionary<string, object>)hit.Original)["name"]);
            Assert.Equal("pen", hit.ConvertOriginal<Item>().Name);
            // A null Original converts to null instead of throwing.
            Assert.Null(new SearchDocument().ConvertOriginal<Item>());
        }
    }
}
