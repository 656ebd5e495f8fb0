/*
 * Entity in the ProxyServer table for one proxy server, identified by its URL.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BrowseSimulation.Entity
{
    [Serializable]
    [Table("ProxyServer")]
    public class ProxyServer
    {
        [Key]
        public int Id { get; set; }

        [StringLength(256)]
        public string Url { get; set; }
    }
}
