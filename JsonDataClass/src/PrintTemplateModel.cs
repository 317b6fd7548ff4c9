/*
 * Response envelope listing print templates, each identified by an integer id and a text code and
 * tied to a company by CompanyId; the constructor creates Templates empty, so an unfilled response
 * has no null list.
 */
using System.Collections.Generic;

namespace JsonDataClass
{
    public class JsonPrintTemplateListResponse
    {
        public JsonPrintTemplateListResponse()
        {
            this.Templates = new List<JsonPrintTemplate>();
        }
        public bool Success { get; set; }
        public string Message { get; set; }
        public List<JsonPrintTemplate> Templates { get; set; }
    }
    public class JsonPrintTemplate
    {
        public JsonPrintTemplate() { }
        public int TemplateId { get; set; }
        public string TemplateCode { get; set; }
        public int CompanyId { get; set; }
    }
}
