/*
 * The search every service's Search runs on its own table: an optional "Contains" filter on one
 * named property, an order, and one page of the result as a PagedList.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace BrowseSimulation.Service
{
    internal static class ServiceSearch
    {
        public static PagedList<T> Search<T>(IQueryable<T> query, int pageSize, int pageIndex, string keyword, string keywordType, string orderBy, bool count)
        {
            // The filter applies only when both strings are non-blank and keywordType names a
            // public property of T; otherwise all rows pass. For example, "Name" with "oo" gives
            // the clause "Name.Contains(@0)", with "oo" bound as @0.
            if (!String.IsNullOrWhiteSpace(keyword)
                && !String.IsNullOrWhiteSpace(keywordType)
                && typeof(T).GetProperty(keywordType) != null)
            {
                string whereClause = string.Format("{0}.Contains(@0)", keywordType);
                query = query.Where(whereClause, keyword);
            }

            // With no orderBy the rows come newest Id first; otherwise orderBy is handed to
            // PagedList unchanged.
            if (String.IsNullOrWhiteSpace(orderBy))
            {
                query = query.OrderBy("Id desc");
            }

            return new PagedList<T>(query, pageIndex, pageSize, orderBy, count);
        }
    }
}
