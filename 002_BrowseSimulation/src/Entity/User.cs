/*
 * Maps the User table: a login name and password, an optional nickname, creation and last-login
 * data, an admin flag, a money balance and a lazily loaded set of keywords. The length and
 * required checks come from the annotations and run when the context validates entities during
 * SaveChanges.
 */
namespace BrowseSimulation.Entity
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.CompilerServices;

    [Table("User")]
    [global::System.Serializable]
    public class User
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
        /// Required rejects null and, by default, empty strings. A missing name, or one longer than
        /// 64 characters, makes SaveChanges throw a validation exception before any SQL is sent.
        /// </summary>
        [Required]
        [global::System.ComponentModel.DataAnnotations.StringLength(64)]
        public string Username
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        [global::System.ComponentModel.DataAnnotations.StringLength(64)]
        public string NickName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        [Required]
        [global::System.ComponentModel.DataAnnotations.StringLength(256)]
        public string Password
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
        /// Nullable, so null means no login time has been recorded, unlike CreatedOn, which always
        /// holds a value.
        /// </summary>
        public Nullable<DateTime> LoginOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        [global::System.ComponentModel.DataAnnotations.StringLength(64)]
        public string LoginIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public bool IsAdmin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Entity Framework convention maps this to decimal(18,2), so the column keeps only two
        /// decimal places. For example, 10.255 cannot be stored exactly.
        /// </summary>
        public decimal AccountBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Virtual, so Entity Framework can lazy-load it through a proxy when one is in use. The
        /// constructor leaves it null, so code that adds keywords to a new User must assign a
        /// collection first.
        /// </summary>
        public virtual ICollection<Keyword> BrowserClientKeywords
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public User()
        {
        }
    }
}
