/*
 * Stores and manages search engine definitions (query URL and page selectors) in the database
 * through BSContext. Each method opens its own short-lived context, does its work, saves and
 * disposes it, so no tracked entities are shared between calls. Entities handed back to callers
 * are no longer tracked by any context. Search hands the table to ServiceSearch, which filters,
 * orders and pages it, and CreateDefault seeds one definition by calling Insert.
 */
using BrowseSimulation.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrowseSimulation.Service
{
    public class SearchEngineService
    {
        public SearchEngineService()
        {

        }

        /// <summary>
        /// Sets NextPageSelector to "#pnnext" on every stored engine and writes all the changes in
        /// a single SaveChanges call.
        /// </summary>
        public void UpdateNextPageSelector()
        {
            using (var context = new BSContext())
            {
                var searchEngines = context.SearchEngine.ToList();

                foreach (var searchEngine in searchEngines)
                {
                    searchEngine.NextPageSelector = "#pnnext";
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Builds one Google definition whose Url holds {keyword} and {page} placeholders. It saves
        /// that definition at once through Insert and returns it as a one-item list.
        /// </summary>
        public List<SearchEngine> CreateDefault()
        {
            var searchEngines = new List<SearchEngine>();

            SearchEngine searchEngine = new SearchEngine();

            searchEngine.InjectJquery = false;
            searchEngine.ItemSeletor = "div.result.c-container";
            searchEngine.LinkSelector = ".t a, .c-showurl";
            searchEngine.NextPageSelector = "#pnnext";
            searchEngine.Name = "Google";
            searchEngine.Url = "https://www.google.com.hk/search?q={keyword}&start={page}";
            Insert(searchEngine);
            searchEngines.Add(searchEngine);

            return searchEngines;
        }
        /// <summary>
        /// After SaveChanges the passed object holds the Id the database generated, so callers can
        /// use the return value or their own reference.
        /// </summary>
        public SearchEngine Insert(SearchEngine searchEngine)
        {
            using (var context = new BSContext())
            {
                context.SearchEngine.Add(searchEngine);
                context.SaveChanges();
                return searchEngine;
            }
        }

        /// <summary>
        /// Returns null when no row has this Id.
        /// </summary>
        public SearchEngine Get(int id)
        {
            using (var context = new BSContext())
            {
                return context.SearchEngine.Where(d => d.Id == id).FirstOrDefault();
            }
        }

        public void Update(SearchEngine searchEngine)
        {
            using (var context = new BSContext())
            {
                // Loads the tracked row and copies Name, InjectJquery, ItemSeletor, LinkSelector
                // and Url onto it; every other column keeps its stored value.
                SearchEngine model = context.SearchEngine.Where(d => d.Id == searchEngine.Id).FirstOrDefault();
                model.Name = searchEngine.Name;
                model.InjectJquery = searchEngine.InjectJquery;
                model.ItemSeletor = searchEngine.ItemSeletor;
                model.LinkSelector = searchEngine.LinkSelector;
                model.Url = searchEngine.Url;

                context.SaveChanges();
            }
        }

        public PagedList<SearchEngine> Search(int pageSize, int pageIndex, string keyword, string keywordType, string orderBy = null, bool count = true)
        {
            using (BSContext context = new BSContext())
            {
                return ServiceSearch.Search(context.SearchEngine, pageSize, pageIndex, keyword, keywordType, orderBy, count);
            }
        }

        /// <summary>
        /// An Id with no matching row is ignored without saving.
        /// </summary>
        public void Delete(int id)
        {
            using (var context = new BSContext())
            {
                var searchEngine = context.SearchEngine.Where(m => m.Id == id).FirstOrDefault();
                if (searchEngine == null)
                {
                    return;
                }

                context.SearchEngine.Remove(searchEngine);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Removes every row whose Id is in idList with one SaveChanges. An empty list, or no
        /// matches, returns without saving.
        /// </summary>
        public void Delete(List<int> idList)
        {
            using (var context = new BSContext())
            {
                var SearchEnginees = context.SearchEngine.Where(m => idList.Contains(m.Id));
                if (!SearchEnginees.Any())
                {
                    return;
                }

                context.SearchEngine.RemoveRange(SearchEnginees);
                context.SaveChanges();
            }
        }
    }
}
