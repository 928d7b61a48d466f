// Stand-in for the maker's server: a small HTTP server on 127.0.0.1 keeping users, scores and feedback in memory,
// answering the calls that Zendelix.Services.ServiceClient makes. It never grants Pro.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace ChordIQServer
{
    public class Server
    {
        private class User
        {
            public string Id;
            public string Email;
            public string Name;
            public string Password;
        }

        private class ScoreEntry
        {
            public string UserId;
            public string UserName;
            public int Score;
            public string Source;
        }

        private readonly object _lock = new object();
        private readonly List<User> _users = new List<User>();
        private readonly Dictionary<string, string> _sessions = new Dictionary<string, string>();
        private readonly Dictionary<string, List<ScoreEntry>> _boards = new Dictionary<string, List<ScoreEntry>>();
        private HttpListener _listener;

        public List<string> Feedback { get; } = new List<string>();

        public string BaseUrl { get; private set; }

        public void Start()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            BaseUrl = $"http://127.0.0.1:{port}/";
            _listener = new HttpListener();
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            Task.Run(Loop);
        }

        public void Stop()
        {
            _listener?.Close();
            _listener = null;
        }

        private async Task Loop()
        {
            var listener = _listener;
            while (listener != null && listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            int status = 200;
            object answer;
            lock (_lock)
            {
                answer = Answer(request.HttpMethod, request.Url.AbsolutePath.Trim('/'), request.QueryString["marathon"],
                    request.Headers["X-Session"], body, ref status);
            }

            var bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer ?? new { }));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private object Answer(string method, string path, string marathon, string session, string body, ref int status)
        {
            var json = string.IsNullOrEmpty(body) ? default : JsonDocument.Parse(body).RootElement;
            string Field(string name) =>
                json.ValueKind == JsonValueKind.Object && json.TryGetProperty(name, out var v) ? v.ToString() : null;
            User current = session != null && _sessions.TryGetValue(session, out var uid) ? _users.First(u => u.Id == uid) : null;

            if (method == "GET" && path == "status")
            {
                return new { Status = "ok" };
            }
            if (method == "POST" && path == "auth/credentials")
            {
                var name = Field("UserName");
                var user = _users.FirstOrDefault(u => (u.Name == name || u.Email == name) && u.Password == Field("Password"));
                return user == null ? Fail(401, ref status) : Login(user);
            }
            if (method == "POST" && path.StartsWith("auth/"))
            {
                var token = Field("Token");
                if (string.IsNullOrEmpty(token))
                {
                    return Fail(401, ref status);
                }
                var id = path.Substring(5) + ":" + token;
                var user = _users.FirstOrDefault(u => u.Email == id) ?? Add(id, id, null);
                return Login(user);
            }
            if (method == "POST" && path == "register")
            {
                var email = Field("Email");
                var name = Field("UserName");
                if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(name) || string.IsNullOrEmpty(Field("Password")))
                {
                    return Fail(400, ref status);
                }
                if (_users.Any(u => u.Email == email || u.Name == name))
                {
                    return Fail(409, ref status);
                }
                var user = Add(email, name, Field("Password"));
                return new { UserId = user.Id, UserName = user.Name, Email = user.Email };
            }
            if (path.StartsWith("scores/"))
            {
                var key = path.Substring(7) + (marathon == "true" ? ":marathon" : "");
                if (!_boards.TryGetValue(key, out var board))
                {
                    _boards[key] = board = new List<ScoreEntry>();
                }
                if (method == "POST")
                {
                    if (current == null)
                    {
                        return Fail(401, ref status);
                    }
                    var score = int.Parse(Field("Score") ?? "0");
                    var entry = board.FirstOrDefault(e => e.UserId == current.Id);
                    if (entry == null)
                    {
                        board.Add(new ScoreEntry { UserId = current.Id, UserName = current.Name, Score = score, Source = Field("Source") });
                    }
                    else
                    {
                        // A marathon's score is its time: the lower, the better.
                        entry.Score = marathon == "true" ? Math.Min(entry.Score, score) : Math.Max(entry.Score, score);
                    }
                    return new { Status = "ok" };
                }
                return Scores(board, current, marathon == "true");
            }
            if (method == "POST" && path == "purchases")
            {
                // Kept for the record only: a purchase never makes a user Pro here.
                return current == null ? Fail(401, ref status) : new { Status = "ok" };
            }
            if (method == "POST" && path == "feedback")
            {
                Feedback.Add(Field("Description"));
                return new { Id = Feedback.Count };
            }
            return Fail(404, ref status);
        }

        private object Scores(List<ScoreEntry> board, User current, bool lowerIsBetter)
        {
            var ranked = (lowerIsBetter ? board.OrderBy(e => e.Score) : board.OrderByDescending(e => e.Score))
                .Select((e, i) => new { e.UserId, Position = i + 1, Score = e.Score, User = new { Username = e.UserName, Picture = (string)null }, e.Source })
                .ToList();
            var mine = current == null ? null : ranked.FirstOrDefault(e => e.UserId == current.Id);
            return new
            {
                BestScore = mine?.Score ?? 0,
                BestPosition = mine?.Position,
                Top3 = ranked.Take(3).Select(e => new { e.Position, e.Score, e.User, e.Source }),
                CloseResults = mine == null ? null : ranked.Where(e => Math.Abs(e.Position - mine.Position) <= 2)
                    .Select(e => new { e.Position, e.Score, e.User, e.Source })
            };
        }

        private User Add(string email, string name, string password)
        {
            var user = new User { Id = Guid.NewGuid().ToString("N"), Email = email, Name = name, Password = password };
            _users.Add(user);
            return user;
        }

        private object Login(User user)
        {
            var session = Guid.NewGuid().ToString("N");
            _sessions[session] = user.Id;
            return new { UserId = user.Id, UserName = user.Name, Email = user.Email, SessionId = session, IsPowered = false, Coupons = new string[0] };
        }

        private static object Fail(int code, ref int status)
        {
            status = code;
            return new { Error = code };
        }
    }
}
