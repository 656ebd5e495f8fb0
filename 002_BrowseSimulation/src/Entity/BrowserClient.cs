/*
 * Entity in the BrowserClient table for one client machine, identified by a required IP of at most
 * 64 characters, with online state, keyword count and its keywords.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BrowseSimulation.Entity
{
    [Serializable]
    [Table("BrowserClient")]
    public class BrowserClient
    {
        [Key]
        public int Id { get; set; }

        [Required]
        [StringLength(64)]
        public string IP { get; set; }

        public bool Online { get; set; }

        public int KeywordCount { get; set; }

        public virtual ICollection<Keyword> BrowserClientKeywords { get; set; }
    }
}
