/*
 * Configures Entity Framework migrations for BSContext so schema changes apply automatically, even
 * ones that drop data. Seed adds the default admin only while no user of that name exists, so a
 * password changed later is kept, and uses AddOrUpdate keyed on IP for the default client. It saves
 * both so that their Ids are known, then points any keyword whose UserId or BrowserClientId is 0 at
 * these defaults and saves again.
 */
namespace BrowseSimulation.Migrations
{
    using BrowseSimulation.Entity;
    using BrowseSimulation.Utils;
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Linq;

    internal sealed class Configuration : DbMigrationsConfiguration<BrowseSimulation.Entity.BSContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = true;
            AutomaticMigrationDataLossAllowed = true;
        }

        protected override void Seed(BrowseSimulation.Entity.BSContext context)
        {
            var encryption = new Cryptography();
            // The stored password is the Cryptography-encrypted form of "admin", not the plain
            // text.
            string password = encryption.Encrypt("admin");
            var defaultUser = new User { Username = "admin", Password = password, CreatedOn = DateTime.Now };
            defaultUser = context.User.FirstOrDefault(d => d.Username == defaultUser.Username) ?? context.User.Add(defaultUser);

            var browserClient = new BrowserClient { IP = "192.168.1.101" };
            context.BrowserClient.AddOrUpdate(d => d.IP, browserClient);
            context.SaveChanges();

            foreach (var entity in context.Keyword.Where(d=>d.UserId == 0||d.BrowserClientId==0).ToList())
            {
                if (entity.UserId == 0)
                {
                    entity.UserId = defaultUser.Id;
                }

                if (entity.BrowserClientId == 0)
                {
                    entity.BrowserClientId = browserClient.Id;
                }
            }
            context.SaveChanges();
        }
    }
}
