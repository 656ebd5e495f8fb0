/*
 * Entity in the Keyword table for one keyword to browse, owned by a user and a client machine and
 * searched on one search engine.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BrowseSimulation.Entity
{
    [Serializable]
    [Table("Keyword")]
    public class Keyword
    {
        [Key]
        public int Id { get; set; }

        public int UserId { get; set; }

        public int BrowserClientId { get; set; }

        public int SearchEngineId { get; set; }

        public virtual SearchEngine KeywordSearchEngine { get; set; }
    }
}
