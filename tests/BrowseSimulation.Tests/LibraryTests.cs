/*
 * Tests of the library against the tests' MariaDB database: the schema and seed, the services,
 * PagedList and ObjectExtention.
 */
using BrowseSimulation;
using BrowseSimulation.Entity;
using BrowseSimulation.Service;
using BrowseSimulation.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity.Infrastructure;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrowseSimulation.Tests
{
    public class LibraryTests
    {
        /// <summary>Empties the tables the tests fill, children first.</summary>
        internal static void ClearTables()
        {
            using (var context = new BSContext())
            {
                context.Database.ExecuteSqlCommand("DELETE FROM SearchEngineEntry; DELETE FROM Keyword; DELETE FROM SearchEngine; DELETE FROM ProxyServer;");
            }
        }

        internal static SearchEngine Engine(string name)
        {
            return new SearchEngineService().Insert(new SearchEngine { Name = name, Url = "http://127.0.0.1/?q={keyword}", ItemSeletor = "div", LinkSelector = "a", NextPageSelector = "#next" });
        }

        [Fact]
        public void FirstUseCreatesTheSchemaAndSeedsOnce()
        {
            using (var context = new BSContext())
            {
                context.Database.Delete();
                context.Database.Initialize(true);
                var admin = context.User.Single();
                Assert.Equal("admin", admin.Username);
                Assert.Equal(new Cryptography().Encrypt("admin"), admin.Password);
                Assert.Equal("192.168.1.101", context.BrowserClient.Single().IP);

                context.Database.Initialize(true);
                Assert.Equal(admin.Id, context.User.AsNoTracking().Single().Id);
                Assert.Equal(1, context.BrowserClient.Count());

                // A changed password is kept, and a keyword left without a client gets the client
                // that the seed adds anew.
                context.Database.ExecuteSqlCommand("UPDATE User SET Password = @p0", "changed");
                context.Database.ExecuteSqlCommand("SET FOREIGN_KEY_CHECKS = 0; DELETE FROM BrowserClient; INSERT INTO Keyword (UserId, BrowserClientId, SearchEngineId) VALUES (@p0, @p0, @p1)", 0, Engine("E").Id);
                context.Database.Initialize(true);
                Assert.Equal("changed", context.User.AsNoTracking().Single().Password);
                var keyword = context.Keyword.AsNoTracking().Single();
                Assert.Equal(new[] { admin.Id, context.BrowserClient.Single().Id }, new[] { keyword.UserId, keyword.BrowserClientId });
                context.Database.ExecuteSqlCommand("UPDATE User SET Password = @p0", admin.Password);
            }
        }

        [Fact]
        public void SearchEngineServiceStoresUpdatesAndDeletes()
        {
            ClearTables();
            var service = new SearchEngineService();
            var google = service.CreateDefault().Single();
            Assert.Equal("Google", service.Get(google.Id).Name);

            var engine = Engine("Bing");
            service.Update(new SearchEngine { Id = engine.Id, Name = "Bing2", Url = "u", ItemSeletor = "i", LinkSelector = "l", InjectJquery = true, NextPageSelector = "ignored" });
            var updated = service.Get(engine.Id);
            Assert.Equal(new object[] { "Bing2", "u", "i", "l", true, "#next" },
                new object[] { updated.Name, updated.Url, updated.ItemSeletor, updated.LinkSelector, updated.InjectJquery, updated.NextPageSelector });

            service.UpdateNextPageSelector();
            Assert.Equal("#pnnext", service.Get(engine.Id).NextPageSelector);

            service.Delete(engine.Id);
            Assert.Null(service.Get(engine.Id));
            var others = new List<int> { Engine("A").Id, Engine("B").Id };
            service.Delete(others);
            Assert.Equal(new[] { google.Id }, service.Search(10, 1, null, null).Select(d => d.Id));
        }

        [Fact]
        public void SearchEngineSearchFiltersOrdersPagesAndCounts()
        {
            ClearTables();
            var ids = new[] { "Google", "Yahoo", "Bing", "Goodsearch" }.Select(name => Engine(name).Id).ToList();
            var service = new SearchEngineService();

            var matches = service.Search(10, 1, "oo", "Name");
            Assert.Equal(new[] { "Goodsearch", "Yahoo", "Google" }, matches.Select(d => d.Name));
            Assert.Equal(3, matches.TotalCount);
            Assert.Equal(4, service.Search(10, 1, "oo", "NoSuchProperty").Count);

            var page = service.Search(3, 2, null, null, "Name", true);
            Assert.Equal(new[] { "Yahoo" }, page.Select(d => d.Name));
            Assert.Equal(new object[] { 4, 2, true, false }, new object[] { page.TotalCount, page.TotalPages, page.HasPreviousPage, page.HasNextPage });
            Assert.Equal(0, service.Search(3, 1, null, null, null, false).TotalCount);
        }

        [Fact]
        public void DeletingAnEngineThatHasEntriesFails()
        {
            ClearTables();
            var engine = Engine("Google");
            new SearchEngineEntryService().Insert(new SearchEngineEntry { SearchEngineId = engine.Id, Keyword = "k", MatchIdentifier = "m" });
            Assert.Throws<DbUpdateException>(() => new SearchEngineService().Delete(engine.Id));
        }

        [Fact]
        public void EntryAndProxyServicesSearchAndDelete()
        {
            ClearTables();
            var engine = Engine("Google");
            var entries = new SearchEngineEntryService();
            var first = entries.Insert(new SearchEngineEntry { SearchEngineId = engine.Id, Keyword = "one", MatchIdentifier = "m", Pages = 1, PageTo = 2 });
            var second = entries.Insert(new SearchEngineEntry { SearchEngineId = engine.Id, Keyword = "two", MatchIdentifier = "m" });
            entries.Update(new SearchEngineEntry { Id = second.Id, SearchEngineId = engine.Id, Keyword = "zwei", MatchIdentifier = "m2", Pages = 3, PageTo = 4 });
            Assert.Equal(new[] { "one", "zwei" }, entries.Search(int.MaxValue, 1, null, null, "Id", false).Select(d => d.Keyword));
            entries.Delete(first.Id);
            var left = entries.Search(10, 1, null, null).Single();
            Assert.Equal(new object[] { "m2", 3, 4 }, new object[] { left.MatchIdentifier, left.Pages, left.PageTo });

            using (var context = new BSContext())
            {
                context.ProxyServer.Add(new ProxyServer { Url = "http://127.0.0.1:3128" });
                context.ProxyServer.Add(new ProxyServer { Url = "http://127.0.0.1:3129" });
                context.SaveChanges();
            }
            var proxies = new ProxyServerService();
            var listed = proxies.Search(500, 1, null, null, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2012), false);
            Assert.Equal(2, listed.Count);
            proxies.Delete(listed[0].Id);
            Assert.Equal(listed[1].Id, proxies.Search(500, 1, null, null).Single().Id);
        }

        [Fact]
        public void PagedListPagesAQueryAndAList()
        {
            var items = Enumerable.Range(1, 7).ToList();
            var fromQuery = new PagedList<int>(items.AsQueryable(), 2, 3, "it desc", true);
            Assert.Equal(new[] { 4, 3, 2 }, fromQuery);
            Assert.Equal(new object[] { 7, 3, true, true }, new object[] { fromQuery.TotalCount, fromQuery.TotalPages, fromQuery.HasPreviousPage, fromQuery.HasNextPage });

            var fromList = new PagedList<int>(items, 3, 3);
            Assert.Equal(new[] { 7 }, fromList);
            Assert.Equal(new object[] { 7, 3, true, false }, new object[] { fromList.TotalCount, fromList.TotalPages, fromList.HasPreviousPage, fromList.HasNextPage });
            Assert.False(new PagedList<int>(items, 1, 7).HasNextPage);
        }

        private enum Colour { [Description("Bright red")] Red, Green }

        private enum Light { Green, Red }

        private class Order { public Customer Customer { get; set; } }

        private class Customer { public string Name { get; set; } }

        [Fact]
        public void ObjectExtentionConvertsClonesAndReads()
        {
            Assert.Equal(Colour.Green, "Green".ToEnum<Colour>());
            Assert.Equal(Colour.Red, "Blue".ToEnum<Colour>());
            Assert.Equal(Light.Red, Colour.Red.ToEnum<Light>());

            var order = new Order { Customer = new Customer { Name = "Ann" } };
            var clone = order.DeepClone();
            Assert.NotSame(order.Customer, clone.Customer);
            Assert.Equal("Ann", clone.Customer.Name);
            Assert.Equal("Ann", order.ToggleWebServiceType<Dictionary<string, Customer>>()["Customer"].Name);

            Assert.Equal("Ann", order.GetMemberValue("Customer.Name"));
            Assert.Equal(string.Empty, order.GetMemberValue("Buyer.Name"));
            Assert.Equal("Bright red", Colour.Red.GetDescriptionAttrValue());
            Assert.Equal("Green", Colour.Green.GetDescriptionAttrValue());
        }
    }
}
