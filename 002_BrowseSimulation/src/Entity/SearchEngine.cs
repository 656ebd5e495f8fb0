/*
 * Entity in the SearchEngine table for one search engine definition: its query URL and the
 * selectors that find result items, their links and the next page, with its entries and keywords.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BrowseSimulation.Entity
{
    [Serializable]
    [Table("SearchEngine")]
    public class SearchEngine
    {
        [Key]
        public int Id { get; set; }

        [StringLength(64)]
        public string Name { get; set; }

        [StringLength(1024)]
        public string Url { get; set; }

        public bool InjectJquery { get; set; }

        [StringLength(256)]
        public string ItemSeletor { get; set; }

        [StringLength(256)]
        public string LinkSelector { get; set; }

        [StringLength(256)]
        public string NextPageSelector { get; set; }

        public virtual ICollection<SearchEngineEntry> SearchEngineEntries { get; set; }

        public virtual ICollection<Keyword> KeywordEntries { get; set; }
    }
}
