/*
 * Stand-in for the strings the code hides behind these two calls. It decodes nothing: each call
 * hands back its number as decimal text, so a given call always yields the same token, and names,
 * cell look-ups and resource keys that share a number still meet.
 */
namespace btFy13pd5uf4WC4h18
{
    public static class kgbOBx7BanbFa22Hp9
    {
        public static string ol99ukmDA(int n)
        {
            return n.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

namespace JIeEb4un8IMKPGyRAi
{
    public static class M3rVYw9C4dON5ByYfI
    {
        public static string ZZGf1spCgk1sI(int n)
        {
            return n.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
