// Stand-in for the maker's Server.Lib.ApiInteraction library: only the members the SDK calls.
namespace Server.Lib.ApiInteraction.Abstract
{
    /// <summary>
    /// Handed in by the SDK's caller with each client. The SDK calls none of its members.
    /// </summary>
    public interface IRequestContainer
    {
    }
}
