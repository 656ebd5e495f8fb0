/*
 * Entity in the SearchEngineEntry table for one keyword to collect on a search engine: the
 * identifier that marks a matching result, how many pages to collect and the page to go to.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BrowseSimulation.Entity
{
    [Serializable]
    [Table("SearchEngineEntry")]
    public class SearchEngineEntry
    {
        [Key]
        public int Id { get; set; }

        public int SearchEngineId { get; set; }

        public virtual SearchEngine EntrySearchEngine { get; set; }

        [StringLength(256)]
        public string MatchIdentifier { get; set; }

        [StringLength(256)]
        public string Keyword { get; set; }

        public int Pages { get; set; }

        public int PageTo { get; set; }
    }
}
