/*
 * Defines the shape of an indexed search document and, through NEST attributes, how Elasticsearch
 * maps each field. Keyword fields are stored for exact matching, Text fields are analyzed for
 * full-text search, and Object fields are mapped as plain objects. Nested fields keep each list
 * element queryable as its own unit, and the Id property supplies the document id.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Nest;

namespace GALREVAN.SearchService.Entities
{
    [ElasticsearchType(RelationName = "SearchDocument", IdProperty = "Id")]
    public class SearchDocument : SearchDocumentRoot, Framework.Entities.Interfaces.ICodeEntity, Framework.Entities.Interfaces.IDescriptionEntity, Framework.Entities.Interfaces.IContentEntity, Framework.Entities.Interfaces.IRelationEntity
    {
        [Object]
        public override List<string> ParentIds { get; set; } = new List<string>();
        
        /// <summary>
        /// Creates empty collections and an empty ACL object, so a new document can be filled and
        /// serialized without null checks.
        /// </summary>
        public SearchDocument()
        {
            AdditionInfo = new List<string>();
            AdditionProperties = new Dictionary<string, object>();
            Metadata = new Dictionary<string, object>();
            ACLObject = new Framework.Entities.ACLObject();
            LabelsObjs = new List<Framework.Entities.LabelsObj>();
        }

        [Required]
        [Keyword]
        public override string ApplicationId { get; set; }


        [Keyword]
        public override string Id { get; set; }

        [Keyword]
        public override string Code { get; set; }

        public override string ImageUrl { get; set; }

        public override string Title { get; set; }

        public override string Description { get; set; }

        [Object]
        public override List<string> AdditionInfo { get; set; }
        [Object]
        public override Dictionary<string, object> AdditionProperties { get; set; }

        [Object]
        public override Dictionary<string, object> Metadata { get; set; }

        [Keyword]
        public override string ObjectType { get; set; }

        [Object]
        public override object Original { get; set; }

        [Keyword]
        public override string OriginalType { get; set; }

        [Keyword]
        public override string ObjectGetterService { get; set; }

        /// <summary>
        /// Text mapping makes this field analyzed, so queries match individual terms rather than
        /// the whole value.
        /// </summary>
        [Text]
        public override string SearchKeyword { get; set; }

        [Text]
        public override string Content { get; set; }

        [Keyword]
        public override string OwnerId { get; set; }

        /// <summary>
        /// Nested mapping keeps the fields of one ACL object together, so a query's conditions must
        /// all match within the same entry.
        /// </summary>
        [Nested]
        public override Framework.Entities.ACLObject ACLObject { get; set; }

        [Nested]
        public override List<Framework.Entities.LabelsObj> LabelsObjs { get; set; }
    }
}
