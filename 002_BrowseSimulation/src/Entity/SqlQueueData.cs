/*
 * Maps the SqlQueueData table. Each of its rows shares its key with one SqlQueueMeta row, so the
 * two form a one-to-one pair, and this table holds no columns of its own beyond that key.
 */
namespace BrowseSimulation.Entity
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.CompilerServices;

    [Table("SqlQueueData")]
    [global::System.Serializable]
    public class SqlQueueData
    {
        /// <summary>
        /// The database does not generate this value. The caller must set Id to the Id of an
        /// existing SqlQueueMeta row, because the same column is both the key and the foreign key
        /// behind QueueDataMeta.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        [ForeignKey("QueueDataMeta")]
        public int Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public virtual BrowseSimulation.Entity.SqlQueueMeta QueueDataMeta
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SqlQueueData()
        {
        }
    }
}
