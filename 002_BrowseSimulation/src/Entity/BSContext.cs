/*
 * Entity Framework context for the whole data layer. It exposes one DbSet per table and switches
 * off automatic database initialization in code; the initializer the App.config names wins over
 * that and creates or migrates the schema on first use. In OnModelCreating it
 * adds two column indexes and the two required links from a search engine to its entries and
 * keywords, with cascading delete turned off. Entity Framework builds this model once per context
 * type and caches it for the rest of the process.
 */
namespace BrowseSimulation.Entity
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.CompilerServices;

    public class BSContext : DbContext
    {
        /// <summary>
        /// Runs once, before the first BSContext is used. With a null initializer, Entity Framework
        /// never creates, migrates or checks the database, so a schema that differs from the model
        /// only shows up as SQL errors when queries or saves run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BSContext()
        {
            Database.SetInitializer<BSContext>(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string getConnectionString()
        {
            return "CONNECTION_STRING_PLACEHOLDER";
        }
        public virtual DbSet<Keyword> Keyword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public virtual DbSet<SearchEngine> SearchEngine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public virtual DbSet<ProxyServer> ProxyServer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public virtual DbSet<SearchEngineEntry> SearchEngineEntry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public virtual DbSet<DayClick> DayClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public virtual DbSet<User> User
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public virtual DbSet<BrowserClient> BrowserClient
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public virtual DbSet<SqlQueueData> SqlQueueData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public virtual DbSet<SqlQueueMeta> SqlQueueMeta
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public virtual DbSet<Setting> Setting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Adds a non-unique index on DayClick.KeywordId, named IX_KeywordId by convention. It
            // speeds up finding one keyword's daily counts but does not stop duplicate values.
            modelBuilder.Entity<DayClick>()
                .Property(click => click.KeywordId)
                .HasColumnAnnotation(IndexAnnotation.AnnotationName, new IndexAnnotation(new IndexAttribute()));

            // Likewise adds a non-unique index on ProxyServer.Url, so the same Url can still be
            // stored twice.
            modelBuilder.Entity<ProxyServer>()
                .Property(proxy => proxy.Url)
                .HasColumnAnnotation(IndexAnnotation.AnnotationName, new IndexAnnotation(new IndexAttribute()));

            // Links one search engine to many entries. WithRequired makes SearchEngineId
            // non-nullable, so every entry needs an existing engine. With cascade off, deleting an
            // engine that still has entries fails with a foreign key error until those entries are
            // removed or moved to another engine.
            modelBuilder.Entity<SearchEngine>()
                .HasMany(engine => engine.SearchEngineEntries)
                .WithRequired(entry => entry.EntrySearchEngine)
                .HasForeignKey(entry => entry.SearchEngineId)
                .WillCascadeOnDelete(false);

            // The same rule applies to keywords: each keyword must point to an engine, and an
            // engine that still has keywords cannot be deleted.
            modelBuilder.Entity<SearchEngine>()
                .HasMany(engine => engine.KeywordEntries)
                .WithRequired(keyword => keyword.KeywordSearchEngine)
                .HasForeignKey(keyword => keyword.SearchEngineId)
                .WillCascadeOnDelete(false);

            base.OnModelCreating(modelBuilder);
        }
    }
}
