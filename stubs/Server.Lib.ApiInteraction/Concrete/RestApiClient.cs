// Stand-in for the maker's Server.Lib.ApiInteraction library: only the members the SDK calls.
namespace Server.Lib.ApiInteraction.Concrete
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Json;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading.Tasks;
    using Server.Lib.ApiInteraction.Abstract;
    using Server.Lib.ApiInteraction.Models;

    /// <summary>
    /// Sends a GET request's non-null public properties as the query string and any other
    /// request as a JSON body. Read-only collections of a response are filled in place.
    /// </summary>
    public class RestApiClient : IHttpApiClient
    {
        private static readonly JsonSerializerOptions _jsonOptions = new(JsonSerializerDefaults.Web)
        {
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate
        };

        private readonly HttpClientHandler _httpClientHandler;

        /// <summary>
        /// The request container is the caller's; this stand-in reads nothing from it.
        /// </summary>
        public RestApiClient(HttpClientHandler httpClientHandler, IRequestContainer requestContainer)
        {
            this._httpClientHandler = httpClientHandler;
        }

        public async Task<TResponse?> RequestAsync<TResponse, TError>(string path, object request, HttpMethod? method = null)
        {
            var body = await this.SendAsync<TError>(path, request, method);
            return body.Length == 0 ? default : JsonSerializer.Deserialize<TResponse>(body, _jsonOptions);
        }

        public Task RequestAsync<TError>(string path, object request, HttpMethod? method = null)
        {
            return this.SendAsync<TError>(path, request, method);
        }

        private async Task<string> SendAsync<TError>(string path, object request, HttpMethod? method)
        {
            method ??= HttpMethod.Get;
            using var message = method == HttpMethod.Get
                ? new HttpRequestMessage(method, path + ToQuery(request))
                : new HttpRequestMessage(method, path) { Content = JsonContent.Create(request, request.GetType(), options: _jsonOptions) };
            using var response = await this._httpClientHandler.HttpClient.SendAsync(message);
            var body = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                return body;
            }

            throw new ApiException<TError>(response.StatusCode, ReadError<TError>(body));
        }

        private static string ToQuery(object request)
        {
            var pairs = request.GetType().GetProperties()
                .Select(property => (property.Name, Value: property.GetValue(request)))
                .Where(pair => pair.Value != null)
                .Select(pair => pair.Name + "=" + Uri.EscapeDataString(pair.Value is IFormattable formattable
                    ? formattable.ToString(pair.Value is DateTimeOffset ? "o" : null, CultureInfo.InvariantCulture)
                    : pair.Value!.ToString()!));
            return "?" + string.Join("&", pairs);
        }

        private static TError? ReadError<TError>(string body)
        {
            if (body is TError text)
            {
                return text;
            }

            try
            {
                return JsonSerializer.Deserialize<TError>(body, _jsonOptions);
            }
            catch (JsonException)
            {
                return default;
            }
        }
    }
}
