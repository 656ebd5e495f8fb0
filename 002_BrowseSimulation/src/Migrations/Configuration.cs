/*
 * Configures Entity Framework migrations for BSContext so schema changes apply automatically, even
 * ones that drop data. Seed uses AddOrUpdate keyed on Username and on IP, so repeated runs update
 * the default admin and client instead of adding copies. It then points any keyword whose UserId
 * or BrowserClientId is 0 at these defaults and saves once.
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
            context.User.AddOrUpdate(d => d.Username, defaultUser);

            var browserClient = new BrowserClient { IP = "192.168.1.101" };
            context.BrowserClient.AddOrUpdate(d => d.IP, browserClient);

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
