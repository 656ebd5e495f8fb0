/*
 * Lists and deletes the stored proxy servers through BSContext, one short-lived context a call.
 */
using BrowseSimulation.Entity;
using System.Linq;

namespace BrowseSimulation.Service
{
    public class ProxyServerService
    {
        public PagedList<ProxyServer> Search(int pageSize, int pageIndex, string keyword, string keywordType, string orderBy = null, bool count = true)
        {
            using (BSContext context = new BSContext())
            {
                return ServiceSearch.Search(context.ProxyServer, pageSize, pageIndex, keyword, keywordType, orderBy, count);
            }
        }

        /// <summary>
        /// An Id with no matching row is ignored without saving.
        /// </summary>
        public void Delete(int id)
        {
            using (var context = new BSContext())
            {
                var proxyServer = context.ProxyServer.Where(m => m.Id == id).FirstOrDefault();
                if (proxyServer == null)
                {
                    return;
                }

                context.ProxyServer.Remove(proxyServer);
                context.SaveChanges();
            }
        }
    }
}
