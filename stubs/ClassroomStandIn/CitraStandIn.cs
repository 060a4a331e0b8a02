// Stand-in for Citra's web API ({url}/webApi/…), written from CitraController's calls. Every answer is
// {Success, Status, Messages, Data}. POST login {username, password} gives a token (Data {Name, Token}); every
// other call needs a token in its Authorization header: GET users/user?username=, POST users/create
// {username, password, name, roleId, isBlocked} (Data {UserId}), POST users/update {id, name, roleId},
// GET rooms/user?roomId=&username= (Success: the user is in the room), POST rooms/addUsers {id, users: [{id, roleId}]},
// GET rooms/recordings?roomId= (Data: the room's recordings {id, name, startedAt, endedAt}). It keeps the users, the
// rooms' users and the recordings a test adds with AddRecording.
using System.Net;
using System.Text.Json;

namespace ClassroomStandIn;

public sealed class CitraStandIn : StandInServer
{
    private readonly List<User> _users = new();
    private readonly Dictionary<string, string> _tokens = new();
    private readonly HashSet<(int RoomId, int UserId)> _roomUsers = new();
    private readonly List<(int RoomId, object Recording)> _recordings = new();
    private int _nextId = 1;

    public CitraStandIn(int port, string adminUserName = "standin", string adminPassword = "standin") : base(port)
    {
        _users.Add(new User(_nextId++, adminUserName, adminPassword, adminUserName, 1));
    }

    /// <summary>Keeps a recording of the room and returns its id.</summary>
    public int AddRecording(int roomId, string name, DateTime startedAt, DateTime endedAt)
    {
        lock (Sync)
        {
            _recordings.Add((roomId, new { id = _nextId, name, startedAt = startedAt.ToString("yyyy-MM-dd HH:mm:ss"), endedAt = endedAt.ToString("yyyy-MM-dd HH:mm:ss") }));
            return _nextId++;
        }
    }

    /// <summary>The user name a token was given to, or null.</summary>
    public string? TokenUser(string token)
    {
        lock (Sync) return _tokens.GetValueOrDefault(token);
    }

    /// <summary>Whether the user (by user name) is in the room.</summary>
    public bool IsInRoom(int roomId, string userName)
    {
        lock (Sync) return _users.Any(a => a.Username == userName && _roomUsers.Contains((roomId, a.Id)));
    }

    protected override (int Status, string Body, string ContentType) Answer(HttpListenerContext context)
    {
        var request = context.Request;
        var path = request.Url!.AbsolutePath.TrimEnd('/');
        string Query(string name) => request.QueryString[name] ?? "";
        var body = request.HttpMethod == "POST" ? ReadJson(request) : default;
        string Arg(string name) => body.TryGetProperty(name, out var value) ? value.ToString() : "";
        User? UserNamed(string userName) => _users.FirstOrDefault(a => a.Username == userName);

        if (path == "/webApi/login")
        {
            var user = UserNamed(Arg("username"));
            if (user == null || user.Password != Arg("password"))
                return Answer(401, null);
            var token = Guid.NewGuid().ToString("N");
            _tokens[token] = user.Username;
            return Answer(200, new { Name = user.Name, Token = token });
        }

        if (!_tokens.ContainsKey(request.Headers["Authorization"]?.Split(' ').Last() ?? ""))
            return Answer(401, null);
        switch (path)
        {
            case "/webApi/users/user" when UserNamed(Query("username")) is { } user:
                return Answer(200, new { user.Id, user.Username, user.Name, user.RoleId });
            case "/webApi/users/create" when Arg("username") != "" && Arg("password") != "" && UserNamed(Arg("username")) == null:
                _users.Add(new User(_nextId, Arg("username"), Arg("password"), Arg("name"), int.Parse(Arg("roleId"))));
                return Answer(200, new { UserId = _nextId++ });
            case "/webApi/users/update" when _users.FirstOrDefault(a => a.Id.ToString() == Arg("id")) is { } user:
                user.Name = Arg("name");
                return Answer(200, new { user.Id });
            case "/webApi/rooms/user" when UserNamed(Query("username")) is { } user && _roomUsers.Contains((int.Parse(Query("roomId")), user.Id)):
                return Answer(200, new { user.Id });
            case "/webApi/rooms/addUsers":
                var userIds = body.GetProperty("users").EnumerateArray().Select(a => a.GetProperty("id").GetInt32()).ToList();
                if (!userIds.All(id => _users.Any(a => a.Id == id)))
                    return Answer(400, null);
                userIds.ForEach(id => _roomUsers.Add((body.GetProperty("id").GetInt32(), id)));
                return Answer(200, new { });
            case "/webApi/rooms/recordings":
                return Answer(200, _recordings.Where(a => a.RoomId.ToString() == Query("roomId")).Select(a => a.Recording).ToList());
            default:
                return Answer(404, null);
        }
    }

    private static (int, string, string) Answer(int status, object? data) =>
        (status, Json(new { Success = status == 200, Status = status, Messages = new[] { status == 200 ? "OK" : "Failed" }, Data = data }), "application/json");

    private sealed class User(int id, string username, string password, string name, int roleId)
    {
        public int Id { get; } = id;
        public string Username { get; } = username;
        public string Password { get; } = password;
        public string Name { get; set; } = name;
        public int RoleId { get; } = roleId;
    }
}
