/*
 * Stores and manages search engine entries in the database through BSContext. Each method opens
 * its own short-lived context, does its work, saves and disposes it, so entities handed back to
 * callers are no longer tracked by any context.
 */
using BrowseSimulation.Entity;
using System.Linq;

namespace BrowseSimulation.Service
{
    public class SearchEngineEntryService
    {
        /// <summary>
        /// After SaveChanges the passed object holds the Id the database generated.
        /// </summary>
        public SearchEngineEntry Insert(SearchEngineEntry searchEngineEntry)
        {
            using (var context = new BSContext())
            {
                context.SearchEngineEntry.Add(searchEngineEntry);
                context.SaveChanges();
                return searchEngineEntry;
            }
        }

        public void Update(SearchEngineEntry searchEngineEntry)
        {
            using (var context = new BSContext())
            {
                // Loads the tracked row and copies the editable columns onto it.
                SearchEngineEntry model = context.SearchEngineEntry.Where(d => d.Id == searchEngineEntry.Id).FirstOrDefault();
                model.SearchEngineId = searchEngineEntry.SearchEngineId;
                model.MatchIdentifier = searchEngineEntry.MatchIdentifier;
                model.Keyword = searchEngineEntry.Keyword;
                model.Pages = searchEngineEntry.Pages;
                model.PageTo = searchEngineEntry.PageTo;

                context.SaveChanges();
            }
        }

        public PagedList<SearchEngineEntry> Search(int pageSize, int pageIndex, string keyword, string keywordType, string orderBy = null, bool count = true)
        {
            using (BSContext context = new BSContext())
            {
                return ServiceSearch.Search(context.SearchEngineEntry, pageSize, pageIndex, keyword, keywordType, orderBy, count);
            }
        }

        /// <summary>
        /// An Id with no matching row is ignored without saving.
        /// </summary>
        public void Delete(int id)
        {
            using (var context = new BSContext())
            {
                var searchEngineEntry = context.SearchEngineEntry.Where(m => m.Id == id).FirstOrDefault();
                if (searchEngineEntry == null)
                {
                    return;
                }

                context.SearchEngineEntry.Remove(searchEngineEntry);
                context.SaveChanges();
            }
        }
    }
}
