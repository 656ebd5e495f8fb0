/*
 * Maps the SqlQueueMeta table, which is the principal side of the shared-key link from
 * SqlQueueData. Each row records when an item was queued, a title and a true/false status.
 */
namespace BrowseSimulation.Entity
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.CompilerServices;

    [Table("SqlQueueMeta")]
    [global::System.Serializable]
    public class SqlQueueMeta
    {
        /// <summary>
        /// An int key with no generation option, so by Entity Framework convention the database
        /// assigns it on insert. SqlQueueData rows reuse this value as their own key.
        /// </summary>
        [Key]
        public int Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Not nullable, so a new instance holds DateTime.MinValue until the caller sets a real
        /// time.
        /// </summary>
        public DateTime QueueDateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Not nullable, and a freshly constructed instance starts as false.
        /// </summary>
        public bool Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SqlQueueMeta()
        {
        }
    }
}
