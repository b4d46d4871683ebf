/*
 * Defines the shape of a search record as abstract properties only. A concrete subclass must
 * supply storage, defaults and any mapping or validation attributes. The record holds identity
 * fields, text fields and an untyped Original payload with its type name. Access and label data
 * use the Framework entity classes.
 */
using System.Collections.Generic;

namespace GALREVAN.SearchService.Entities
{
    public abstract class SearchDocumentRoot
    {
        public abstract List<string> ParentIds { get; set; }

        public abstract string ApplicationId { get; set; }

        public abstract string Id { get; set; }

        public abstract string Code { get; set; }

        public abstract string ImageUrl { get; set; }

        public abstract string Title { get; set; }

        public abstract string Description { get; set; }

        public abstract List<string> AdditionInfo { get; set; }

        public abstract Dictionary<string, object> AdditionProperties { get; set; }

        public abstract Dictionary<string, object> Metadata { get; set; }

        public abstract string ObjectType { get; set; }

        /// <summary>
        /// Typed as object, so the serialized form depends on the runtime type, and readers get it
        /// back only in a generic form.
        /// </summary>
        public abstract object Original { get; set; }

        public abstract string OriginalType { get; set; }

        public abstract string ObjectGetterService { get; set; }

        public abstract string SearchKeyword { get; set; }

        public abstract string Content { get; set; }

        public abstract string OwnerId { get; set; }

        public abstract Framework.Entities.ACLObject ACLObject { get; set; }

        public abstract List<Framework.Entities.LabelsObj> LabelsObjs { get; set; }
    }
}
