/*
 * Entity in the Setting table for one stored setting.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BrowseSimulation.Entity
{
    [Serializable]
    [Table("Setting")]
    public class Setting
    {
        [Key]
        public int Id { get; set; }
    }
}
