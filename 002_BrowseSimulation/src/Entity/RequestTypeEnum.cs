/*
 * The kinds of request the API server understands, carried in every API message's RequestType.
 */
namespace BrowseSimulation.Entity
{
    public enum RequestTypeEnum
    {
        Login,
        CheckStatus
    }
}
