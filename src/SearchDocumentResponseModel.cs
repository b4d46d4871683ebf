/*
 * Extends the search document with per-hit result data: highlighted fragments keyed by field name
 * and an optional relevance score, with highlights starting empty.
 */
using System.Collections.Generic;
using Nest;

namespace GALREVAN.SearchService.Entities
{
    [ElasticsearchType(RelationName = "SearchDocumentResponseModel", IdProperty = "Id")]
    public class SearchDocumentResponseModel : SearchDocument
    {
        
        public Dictionary<string, List<string>> Highlight { get; set; }

        public double? Score { get; set; }

        public SearchDocumentResponseModel()
        {
            Highlight = new Dictionary<string, List<string>>();
        }
    }
}
