// Stand-in for the maker's Server.Lib.ApiInteraction library: only the members the SDK calls.
namespace Server.Lib.ApiInteraction.Concrete
{
    using Server.Lib.ApiInteraction.Abstract;

    /// <summary>
    /// A plain request container for a caller to hand in.
    /// </summary>
    public class RequestContainer : IRequestContainer
    {
    }
}
