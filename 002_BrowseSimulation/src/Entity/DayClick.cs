/*
 * Entity in the DayClick table for one keyword's clicks on one day.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BrowseSimulation.Entity
{
    [Serializable]
    [Table("DayClick")]
    public class DayClick
    {
        [Key]
        public int Id { get; set; }

        public int KeywordId { get; set; }
    }
}
