using System.Net;
using System.Text;

namespace CMS.Data.Tests;

/// <summary>
/// Message handler that keeps each request and answers with a set status and JSON body.
/// </summary>
public class Recorder : HttpMessageHandler
{
    public HttpStatusCode Status { get; set; } = HttpStatusCode.OK;
    public string Body { get; set; } = "null";
    public List<(string Line, string? Body)> Requests { get; } = new();

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var body = request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
        Requests.Add(($"{request.Method} {request.RequestUri!.PathAndQuery}", body));
        return new HttpResponseMessage(Status) { Content = new StringContent(Body, Encoding.UTF8, "application/json") };
    }

    /// <summary>
    /// Runs a call once against a success answer with the given body and once against a 404, and
    /// checks that both sent the given request and that the results read as expected.
    /// </summary>
    public static async Task<Recorder> Check<T>(Func<HttpClient, Task<(HttpResponseMessage, T)>> call, string request, string body, Func<T, object?> read, object? expected, object? onFailure)
    {
        var recorder = new Recorder { Body = body };
        var http = new HttpClient(recorder) { BaseAddress = new Uri("http://cms.test/") };
        var (response, result) = await call(http);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Equal(expected, read(result));
        recorder.Status = HttpStatusCode.NotFound;
        (response, result) = await call(http);
        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        Assert.Equal(onFailure, read(result));
        Assert.All(recorder.Requests, r => Assert.Equal(request, r.Line));
        return recorder;
    }

    /// <summary>
    /// Check for a list call: the answer holds one item, read by key; a failure gives an empty
    /// list, or null where the call says so.
    /// </summary>
    public static Task<Recorder> CheckList<T>(Func<HttpClient, Task<(HttpResponseMessage, List<T>)>> call, string request, string item, Func<T, object?> key, object expected, bool nullOnFailure = false)
        => Check(call, request, $"[{item}]", list => list == null ? "null" : string.Join(",", list.Select(key)), expected.ToString(), nullOnFailure ? "null" : "");
}
