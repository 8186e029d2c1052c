// Stand-in for the Steam Web API and IGDB, which can't be reached from here: it serves Steam's
// GetOwnedGames, IGDB's platform and game queries and IGDB's cover images from data/ on 127.0.0.1.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameEnd.Stubs.WebServices
{
    /// <summary>
    /// An HTTP server on 127.0.0.1 answering the Steam Web API and IGDB calls GameEnd makes,
    /// from the files steam.json, igdb.json and images/ of its data folder.
    /// </summary>
    public class StandInServer : IDisposable
    {
        private static readonly Regex ImagePath = new Regex(@"^/igdb/image/upload/[^/]+/([A-Za-z0-9_]+)\.png$");
        private static readonly Regex Condition = new Regex(@"^(\w+)\s*=\s*\(?\s*(\d+(?:\s*,\s*\d+)*)\s*\)?$");

        private readonly int port;
        private readonly string dataPath;
        private readonly JObject steam;
        private readonly JObject igdb;
        private HttpListener listener;
        private Thread thread;

        /// <param name="port">The port to listen on, on 127.0.0.1.</param>
        /// <param name="dataPath">The data folder; by default the data folder beside this assembly.</param>
        public StandInServer(int port, string dataPath = null)
        {
            this.port = port;
            this.dataPath = dataPath ?? Path.Combine(Path.GetDirectoryName(typeof(StandInServer).Assembly.Location), "data");
            this.steam = JObject.Parse(File.ReadAllText(Path.Combine(this.dataPath, "steam.json")));
            this.igdb = JObject.Parse(File.ReadAllText(Path.Combine(this.dataPath, "igdb.json")));
        }

        /// <summary>The address served, such as http://127.0.0.1:5080/.</summary>
        public string Address => $"http://127.0.0.1:{this.port}/";

        /// <summary>Starts listening and serves requests on a background thread until stopped.</summary>
        public void Start()
        {
            if (this.listener != null)
            {
                return;
            }

            this.listener = new HttpListener();
            this.listener.Prefixes.Add(this.Address);
            this.listener.Start();
            this.thread = new Thread(this.Serve) { IsBackground = true, Name = "StandInServer" };
            this.thread.Start(this.listener);
        }

        /// <summary>Stops listening and frees the port.</summary>
        public void Stop()
        {
            if (this.listener == null)
            {
                return;
            }

            this.listener.Close();
            this.thread.Join(5000);
            this.listener = null;
            this.thread = null;
        }

        public void Dispose()
        {
            this.Stop();
        }

        private void Serve(object state)
        {
            var listener = (HttpListener)state;
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => this.Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                var path = request.Url.AbsolutePath;
                var image = ImagePath.Match(path);
                if (request.HttpMethod == "GET" && path.TrimEnd('/').Equals("/steam/IPlayerService/GetOwnedGames/v0001", StringComparison.OrdinalIgnoreCase))
                {
                    this.GetOwnedGames(request, response);
                }
                else if (request.HttpMethod == "POST" && (path == "/igdb/platforms" || path == "/igdb/games"))
                {
                    this.Query(request, response, path.Substring("/igdb/".Length));
                }
                else if (request.HttpMethod == "GET" && image.Success)
                {
                    var file = Path.Combine(this.dataPath, "images", image.Groups[1].Value + ".png");
                    if (File.Exists(file))
                    {
                        Send(response, 200, "image/png", File.ReadAllBytes(file));
                    }
                    else
                    {
                        Send(response, 404, "text/plain", "No such image");
                    }
                }
                else
                {
                    Send(response, 404, "text/plain", "No such path: " + request.HttpMethod + " " + path);
                }
            }
            catch (FormatException e)
            {
                Send(response, 400, "application/json", new JArray(new JObject { ["title"] = "Syntax Error", ["status"] = 400, ["cause"] = e.Message }).ToString());
            }
            catch (Exception e)
            {
                try
                {
                    Send(response, 500, "text/plain", e.ToString());
                }
                catch (Exception)
                {
                    // The client has gone; nothing left to answer.
                }
            }
        }

        private void GetOwnedGames(HttpListenerRequest request, HttpListenerResponse response)
        {
            if (request.QueryString["key"] != (string)this.steam["key"])
            {
                Send(response, 403, "text/html", "<html><head><title>Forbidden</title></head><body><h1>Forbidden</h1>Access is denied. Please verify your key= parameter.</body></html>");
                return;
            }

            var answer = new JObject();
            // Only the key and steamid parameters are read; Steam's include_appinfo and other
            // parameters are ignored, so each game carries whatever steam.json holds for it.
            if (this.steam["owners"][request.QueryString["steamid"] ?? string.Empty] is JArray games)
            {
                answer["game_count"] = games.Count;
                answer["games"] = games.DeepClone();
            }

            Send(response, 200, "application/json", new JObject { ["response"] = answer }.ToString(Formatting.None));
        }

        private void Query(HttpListenerRequest request, HttpListenerResponse response, string endpoint)
        {
            if (request.Headers["user-key"] != (string)this.igdb["key"])
            {
                Send(response, 403, "application/json", "{\"message\":\"Authentication failed\"}");
                return;
            }

            string body;
            using (var reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            var items = this.igdb[endpoint].Cast<JObject>().ToList();
            var fields = new List<string>();
            foreach (var statement in body.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0))
            {
                var parts = statement.Split(new[] { ' ', '\t', '\r', '\n' }, 2);
                var argument = parts.Length > 1 ? parts[1].Trim() : string.Empty;
                switch (parts[0].ToLowerInvariant())
                {
                    case "fields":
                        // A wildcard such as fields * is kept as a literal name that no item has,
                        // so it adds no field, unlike IGDB, where it selects every field.
                        fields.AddRange(argument.Split(',').Select(f => f.Trim()));
                        break;
                    case "search":
                        var words = argument.Trim('"').Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        items = items.Where(item => words.All(word => ((string)item["name"]).IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
                        break;
                    case "where":
                        items = items.Where(Matches(argument)).ToList();
                        break;
                    // Only fields, search and where are understood; IGDB also takes statements
                    // such as limit, offset, sort and exclude, which here end in a 400 Syntax
                    // Error answer.
                    default:
                        throw new FormatException("Unsupported statement: " + statement);
                }
            }

            var host = request.Url.Authority;
            // Every matching item is returned, whereas IGDB returns at most ten unless a limit is
            // given.
            Send(response, 200, "application/json", new JArray(items.Select(item => Shape(item, fields, host))).ToString());
        }

        /// <summary>A filter for "field = N" or "field = (N, M)": the field (or one of its ids) is one of those given.</summary>
        private static Func<JObject, bool> Matches(string condition)
        {
            // Only equality with one id or a parenthesized list of ids is accepted; IGDB's other
            // operators, such as != or conditions joined with & and |, give a 400 answer here.
            var match = Condition.Match(condition);
            if (!match.Success)
            {
                throw new FormatException("Unsupported condition: " + condition);
            }

            var field = match.Groups[1].Value;
            var ids = match.Groups[2].Value.Split(',').Select(id => long.Parse(id.Trim())).ToList();
            return item => item[field] is JArray values
                ? values.Any(value => ids.Contains((long)value))
                : item[field] != null && ids.Contains((long)item[field]);
        }

        /// <summary>The item's id and the fields asked for; "cover.url" gives the cover as an object, "cover" its id.</summary>
        private static JObject Shape(JObject item, List<string> fields, string host)
        {
            var shaped = new JObject { ["id"] = item["id"] };
            var names = fields.Select(f => f.Split('.')[0]).Distinct();
            foreach (var name in names.Where(n => n != "id" && item[n] != null))
            {
                var value = item[name];
                if (name == "cover")
                {
                    var imageId = (string)value;
                    // IGDB's cover URLs end in .jpg and point at its own image host, while these
                    // end in .png and point back at this server.
                    value = new JObject { ["id"] = item["id"], ["image_id"] = imageId, ["url"] = $"//{host}/igdb/image/upload/t_thumb/{imageId}.png" };
                }

                var subfields = fields.Where(f => f.StartsWith(name + ".")).Select(f => f.Substring(name.Length + 1)).ToList();
                shaped[name] = subfields.Count == 0 ? (value is JObject whole ? whole["id"] : value) : Pick(value, subfields);
            }

            return shaped;
        }

        private static JToken Pick(JToken value, List<string> subfields)
        {
            if (value is JArray array)
            {
                return new JArray(array.Select(element => Pick(element, subfields)));
            }

            if (!(value is JObject whole))
            {
                return value;
            }

            var picked = new JObject();
            foreach (var property in whole.Properties().Where(p => p.Name == "id" || subfields.Contains(p.Name)))
            {
                picked[property.Name] = property.Value;
            }

            return picked;
        }

        private static void Send(HttpListenerResponse response, int status, string contentType, string body)
        {
            Send(response, status, contentType + "; charset=utf-8", Encoding.UTF8.GetBytes(body));
        }

        private static void Send(HttpListenerResponse response, int status, string contentType, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }
    }
}
