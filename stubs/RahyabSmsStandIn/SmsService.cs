// Stand-in for the SMS panel's ASMX web service (RahyabSMSService.asmx) that 008's Rahyab class
// calls through RahyabService.SendWebService: SOAP 1.1 over HTTP on 127.0.0.1, operations
// SendSMS_Single and SendSMS_Batch_Normal only. Written from 008's callers. It sends nothing: each
// message with a user name, a password and at least one number is accepted and answered with
// "CHECK_OK" and an id per number; anything else is answered false.
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace RahyabSmsStandIn;

public sealed class SmsService : IDisposable
{
    private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    private static readonly XNamespace Ns = "http://tempuri.org/";
    private readonly HttpListener _listener = new();
    private int _nextId;

    /// <summary>Listens on http://127.0.0.1:{port}/ (any path).</summary>
    public SmsService(int port)
    {
        _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        _listener.Start();
        _ = Task.Run(LoopAsync);
    }

    public static void Main(string[] args)
    {
        var port = args.Length == 2 && args[0] == "--port" ? int.Parse(args[1]) : 5091;
        using var service = new SmsService(port);
        Console.WriteLine($"SMS stand-in on http://127.0.0.1:{port}/RahyabSMSService.asmx");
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
        var call = XDocument.Load(context.Request.InputStream).Descendants(Soap + "Body").Elements().First();
        string Arg(string name) => (string?)call.Element(Ns + name) ?? "";
        var numbers = call.Name.LocalName == "SendSMS_Single"
            ? new[] { Arg("destAddress") }.Where(n => n != "").ToArray()
            : call.Element(Ns + "destAddress")?.Elements().Select(e => e.Value).ToArray() ?? [];
        if (call.Name.LocalName is not ("SendSMS_Single" or "SendSMS_Batch_Normal"))
        {
            context.Response.StatusCode = 500;
            return;
        }
        var ok = Arg("userName") != "" && Arg("password") != "" && numbers.Length > 0;
        var ids = numbers.Select(_ => Interlocked.Increment(ref _nextId).ToString()).ToArray();
        var answer = new XElement(Ns + (call.Name.LocalName + "Response"),
            new XElement(Ns + (call.Name.LocalName + "Result"), ok ? "true" : "false"));
        if (call.Name.LocalName == "SendSMS_Batch_Normal")
            answer.Add(new XElement(Ns + "output", ok ? ids.Select(id => new XElement(Ns + "string", id)) : null));
        answer.Add(new XElement(Ns + "messageResponse", ok ? "CHECK_OK " + string.Join(",", ids) : "Rejected"));
        var body = Encoding.UTF8.GetBytes(new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body", answer))).ToString());
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.KeepAlive = false;
        context.Response.OutputStream.Write(body);
    }

    public void Dispose() => _listener.Close();
}
