/*
 * The type of a UserTransaction row, stored as its underlying integer.
 */
namespace BrowseSimulation.Entity
{
    public enum TransactionTypeCode
    {
    }
}
