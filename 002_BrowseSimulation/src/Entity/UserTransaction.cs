/*
 * Maps the UserTransaction table. Each row is one money movement with an amount, a type, a
 * free-text remark, a creation time and an order reference kept as a string.
 */
namespace BrowseSimulation.Entity
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.CompilerServices;

    [Table("UserTransaction")]
    [global::System.Serializable]
    public class UserTransaction
    {
        [Key]
        public int Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Stored as decimal(18,2) by convention, the same as User.AccountBalance.
        /// </summary>
        public decimal Amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// A remark longer than 2046 characters fails validation on save.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLength(2046)]
        public string Remark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// An enum stored as its underlying integer, so renumbering or reordering the
        /// TransactionTypeCode members changes the meaning of rows already saved.
        /// </summary>
        public TransactionTypeCode TransactionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public DateTime CreatedOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// No length is set, so convention maps it to an unbounded string column, and null is
        /// allowed.
        /// </summary>
        public string ReferOrderId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserTransaction()
        {
        }
    }
}
