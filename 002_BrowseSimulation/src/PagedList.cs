/*
 * Holds one page of a sequence as a list, together with the paging figures callers use for
 * navigation. Pages are numbered from 1, so page p skips (p - 1) * pageSize items and takes
 * pageSize. PagedList<T> forwards both constructors unchanged to PagedList<T, TReturn>.
 */
namespace BrowseSimulation
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic.Core;

    public class PagedList<T, TReturn> : List<TReturn>
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PagedList(IQueryable<TReturn> source, int pageIndex, int pageSize, string orderBy = null, bool? count = false)
        {
            // Counting runs an extra query, so it is opt-in; when count is false or null, all four
            // paging properties stay 0, which makes HasPreviousPage and HasNextPage false.
            if (count != null && (bool)count == true)
            {
                var totalCount = source.Count();
                this.TotalCount = totalCount;
                // Ceiling division: 23 items at size 10 gives 23 / 10 = 2, and the remainder of 3
                // adds one page for 3 in total; a pageSize of 0 throws here.
                this.TotalPages = totalCount / pageSize;
                if (totalCount % pageSize > 0)
                    this.TotalPages++;

                this.PageSize = pageSize;
                this.PageIndex = pageIndex;
            }
            
            if (string.IsNullOrWhiteSpace(orderBy) == false)
            {
                // This is the Dynamic LINQ string overload, taking an expression such as "Name
                // desc"; it is applied before Skip so that pages follow that order.
                source = source.OrderBy(orderBy);
            }

            // Skip and Take stay deferred on the query so the provider does the paging;
            // AsEnumerable then runs it once into this list.
            var results = source.Skip((pageIndex - 1) * pageSize).Take(pageSize);
            this.AddRange(results.AsEnumerable());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PagedList(List<TReturn> source, int pageIndex, int pageSize)
        {
            this.TotalCount = source.Count;
            // Uses the same ceiling rounding as the query overload, but here the list is always
            // counted.
            this.TotalPages = TotalCount / pageSize;
            
            if (TotalCount % pageSize > 0)
                TotalPages++;

            this.PageSize = pageSize;
            this.PageIndex = pageIndex;
            // A page past the end yields an empty list, and a page of 0 or below gives a negative
            // skip, which Skip treats as zero.
            this.AddRange(source.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList());
        }

        public int PageIndex { get; private set; }

        public int PageSize { get; private set; }

        public int TotalCount { get; private set; }

        public int TotalPages { get; private set; }

        public bool HasPreviousPage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return (this.PageIndex > 1);
            }
        }

        public bool HasNextPage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // On the last page PageIndex equals TotalPages, so this is false there and also
                // whenever TotalPages was left at 0.
                return (this.PageIndex < TotalPages);
            }
        }
    }

    public class PagedList<T> : PagedList<T, T>
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PagedList(IQueryable<T> source, int pageIndex, int pageSize, string orderBy = null, bool? count = false) : base(source, pageIndex, pageSize, orderBy, count)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PagedList(List<T> source, int pageIndex, int pageSize) : base(source, pageIndex, pageSize)
        {
        }
    }
}
