// Stand-in for the maker's Server.Lib.ApiInteraction library: only the members the SDK calls.
namespace Server.Lib.ApiInteraction.Models
{
    using System.Collections.Generic;

    /// <summary>
    /// A list of items as returned by the server.
    /// </summary>
    public class DataRangeResponse<T>
    {
        public List<T> Items { get; set; } = new();
    }
}
