// Stand-in for Skyroom's web service, written from SkyRoomController's calls: a JSON POST {action, params} to the
// service URL (any path), answered {"ok": true, "result": …} or {"ok": false, "error_code", "error_message"}.
// getRoom {name} and getUser {username} answer a list holding the room or user ({id, …}, id first, as the caller
// reads the first member); createLoginUrl makes a link on this server from its room, user and the other params.
// Rooms and users are made with createRoom {name, title} and createUser {username, nickname} (or AddRoom/AddUser).
using System.Net;
using System.Text.Json;

namespace ClassroomStandIn;

public sealed class SkyroomStandIn : StandInServer
{
    private readonly Dictionary<string, int> _rooms = new();
    private readonly Dictionary<string, int> _users = new();
    private int _nextId = 1;

    public SkyroomStandIn(int port) : base(port)
    {
    }

    public int AddRoom(string name)
    {
        lock (Sync) return _rooms.TryAdd(name, _nextId) ? _nextId++ : _rooms[name];
    }

    public int AddUser(string userName)
    {
        lock (Sync) return _users.TryAdd(userName, _nextId) ? _nextId++ : _users[userName];
    }

    protected override (int Status, string Body, string ContentType) Answer(HttpListenerContext context)
    {
        var call = ReadJson(context.Request);
        var parameters = call.TryGetProperty("params", out var p) ? p : default;
        string Arg(string name) => parameters.ValueKind == JsonValueKind.Object && parameters.TryGetProperty(name, out var value)
            ? value.ToString() : "";
        switch (call.GetProperty("action").GetString())
        {
            case "getRoom" when _rooms.TryGetValue(Arg("name"), out var roomId):
                return Ok(new[] { new { id = roomId, name = Arg("name") } });
            case "getUser" when _users.TryGetValue(Arg("username"), out var userId):
                return Ok(new[] { new { id = userId, username = Arg("username") } });
            case "createLoginUrl" when _rooms.ContainsValue(int.Parse(Arg("room_id"))) && _users.ContainsValue(int.Parse(Arg("user_id"))):
                return Ok($"{Url}/login?" + string.Join("&", parameters.EnumerateObject()
                    .Select(a => $"{a.Name}={Uri.EscapeDataString(a.Value.ToString())}")));
            case "createRoom" when Arg("name") != "":
                return Ok(AddRoom(Arg("name")));
            case "createUser" when Arg("username") != "":
                return Ok(AddUser(Arg("username")));
            default:
                return (200, Json(new { ok = false, error_code = 404, error_message = "Not found" }), "application/json");
        }
    }

    private static (int, string, string) Ok(object result) => (200, Json(new { ok = true, result }), "application/json");
}
