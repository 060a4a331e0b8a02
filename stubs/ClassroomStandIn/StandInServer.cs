// Base of the classroom stand-ins (Adobe Connect, Skyroom, Citra): an HTTP server on 127.0.0.1 that hands each
// request to the stand-in, one at a time, and keeps what the stand-in holds in memory until it is disposed.
using System.Net;
using System.Text;
using System.Text.Json;

namespace ClassroomStandIn;

public abstract class StandInServer : IDisposable
{
    private readonly HttpListener _listener = new();

    /// <summary>Held while a request is answered; the stand-ins' own members take it too.</summary>
    protected readonly object Sync = new();

    /// <summary>Listens on http://127.0.0.1:{port}/ (any path).</summary>
    protected StandInServer(int port)
    {
        Url = $"http://127.0.0.1:{port}";
        _listener.Prefixes.Add(Url + "/");
        _listener.Start();
        _ = Task.Run(LoopAsync);
    }

    /// <summary>The server's address, without a trailing slash.</summary>
    public string Url { get; }

    /// <summary>Answers one request: the status code and the body, written as UTF-8 with the content type.</summary>
    protected abstract (int Status, string Body, string ContentType) Answer(HttpListenerContext context);

    protected static string Json(object value) => JsonSerializer.Serialize(value);

    protected static JsonElement ReadJson(HttpListenerRequest request) =>
        JsonDocument.Parse(new StreamReader(request.InputStream).ReadToEnd()).RootElement;

    private async Task LoopAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await _listener.GetContextAsync(); }
            catch (Exception) when (!_listener.IsListening) { return; }
            try
            {
                (int Status, string Body, string ContentType) answer;
                lock (Sync) answer = Answer(context);
                context.Response.StatusCode = answer.Status;
                context.Response.ContentType = answer.ContentType;
                var body = Encoding.UTF8.GetBytes(answer.Body);
                context.Response.OutputStream.Write(body);
            }
            catch (Exception) { context.Response.StatusCode = 500; }
            context.Response.Close();
        }
    }

    public void Dispose() => _listener.Close();
}
