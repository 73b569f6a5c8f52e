// Stand-in for the maker's Server.Lib.ApiInteraction library: only the members the SDK calls.
namespace Server.Lib.ApiInteraction.Models
{
    using System;
    using System.Net;

    /// <summary>
    /// A failure status, with the error the server sent read as TError (default when it is none).
    /// </summary>
    public class ApiException<TError> : Exception
    {
        public ApiException(HttpStatusCode statusCode, TError? error)
            : base($"The server answered {(int)statusCode}: {error}")
        {
            this.StatusCode = statusCode;
            this.Error = error;
        }

        public HttpStatusCode StatusCode { get; }

        public TError? Error { get; }
    }
}
