// Stand-in for the SIPA payment token service (a billing service outside this system) that the Api's
// Framework.SIPA.SIPAProviderService calls: JSON over HTTP on 127.0.0.1, POST /api/Token/SendInformation and
// GET /api/Token/GetPaymentInformation?token= only. Written from those callers. It keeps the payments in memory and
// has no payment page: a payment registered with SendInformation gets a token and stays unpaid (status -100,
// no sale reference) until a test calls SipaTokenService.SetPaid(token), which gives it status 0 and a sale
// reference. An unknown token is answered null.
using System.Collections.Concurrent;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SipaTokenStandIn;

public sealed class SipaTokenService : IDisposable
{
    private const int Unpaid = -100;
    private static readonly ConcurrentDictionary<string, JsonObject> Payments = new();
    private static readonly ConcurrentDictionary<string, string> SaleReferences = new();
    private readonly HttpListener _listener = new();
    private readonly int _port;

    /// <summary>Listens on http://127.0.0.1:{port}/.</summary>
    public SipaTokenService(int port)
    {
        _port = port;
        _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        _listener.Start();
        _ = Task.Run(LoopAsync);
    }

    /// <summary>
    /// Marks a registered payment as paid by the customer (what the gateway's page would do).
    /// </summary>
    public static void SetPaid(string token)
    {
        if (Payments.ContainsKey(token))
            SaleReferences.TryAdd(token, Random.Shared.NextInt64(100_000_000, 999_999_999).ToString());
    }

    public static void Main(string[] args)
    {
        var port = args.Length == 2 && args[0] == "--port" ? int.Parse(args[1]) : 5039;
        using var service = new SipaTokenService(port);
        Console.WriteLine($"SIPA token service stand-in on http://127.0.0.1:{port}/api/Token");
        Thread.Sleep(Timeout.Infinite);
    }

    private async Task LoopAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await _listener.GetContextAsync(); }
            catch (Exception) when (!_listener.IsListening) { return; }
            try { Answer(context); }
            catch (Exception) { context.Response.StatusCode = 500; }
            context.Response.Close();
        }
    }

    private void Answer(HttpListenerContext context)
    {
        JsonNode? answer;
        switch (context.Request.HttpMethod, context.Request.Url!.AbsolutePath.TrimEnd('/').ToLowerInvariant())
        {
            case ("POST", "/api/token/sendinformation"):
                var payment = JsonNode.Parse(context.Request.InputStream)!.AsObject();
                var valid = (int?)payment["PaymentId"] > 0 && (long?)payment["Price"] > 0;
                var token = valid ? Guid.NewGuid().ToString("N") : null;
                if (token != null)
                    Payments[token] = payment;
                answer = new JsonObject { ["Token"] = token, ["ConnectToIPGUrl"] = token == null ? null : $"http://127.0.0.1:{_port}/ipg/{token}" };
                break;
            case ("GET", "/api/token/getpaymentinformation"):
                var key = context.Request.QueryString["token"] ?? "";
                if (!Payments.TryGetValue(key, out var stored))
                {
                    answer = null;
                    break;
                }
                var paid = SaleReferences.TryGetValue(key, out var saleReference);
                answer = stored.DeepClone();
                answer!["PaymentProviderStatus"] = paid ? 0 : Unpaid;
                answer["SaleRefrenceId"] = saleReference;
                break;
            default:
                context.Response.StatusCode = 404;
                return;
        }
        context.Response.ContentType = "application/json; charset=utf-8";
        context.Response.OutputStream.Write(JsonSerializer.SerializeToUtf8Bytes(answer));
    }

    public void Dispose() => _listener.Close();
}
