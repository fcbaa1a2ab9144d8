// Stand-in for the game's server, over HTTP on 127.0.0.1. It takes the forms the game posts, tells
// them apart by their "edata" field's type, answers from its data folder, and keeps what is saved to
// it. A device's village is villages/<deviceId>.json, or villages/default.json for a new device; a
// village file holding {"error": message} is answered as an error (HTTP 400 with that message).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace GameServer
{
    public sealed class GameServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string dataFolder;
        private readonly List<Dictionary<string, string>> saved = new List<Dictionary<string, string>>();
        private readonly List<Dictionary<string, string>> received = new List<Dictionary<string, string>>();

        public GameServer() : this(Path.Combine(AppContext.BaseDirectory, "GameServerData"))
        {
        }

        public GameServer(string dataFolder)
        {
            this.dataFolder = dataFolder;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(Serve);
        }

        /// <summary>The address to point the game at, ending in '/'.</summary>
        public string Url { get; }

        /// <summary>Every form that saved something, in the order it came.</summary>
        public List<Dictionary<string, string>> Saved
        {
            get
            {
                lock (saved)
                {
                    return new List<Dictionary<string, string>>(saved);
                }
            }
        }

        /// <summary>Every form that came, with its "path", in the order it came.</summary>
        public List<Dictionary<string, string>> Received
        {
            get
            {
                lock (saved)
                {
                    return new List<Dictionary<string, string>>(received);
                }
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private async Task Serve()
        {
            while (listener.IsListening)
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
                int status = 200;
                string answer;
                try
                {
                    answer = Answer(context.Request, out status);
                }
                catch (Exception e)
                {
                    status = 500;
                    answer = e.Message;
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private string Answer(HttpListenerRequest request, out int status)
        {
            status = 200;
            Dictionary<string, string> form = ReadForm(request);
            string path = request.Url.AbsolutePath.Trim('/');
            form["path"] = path;
            lock (saved)
            {
                received.Add(form);
            }
            string type = string.Empty;
            if (form.TryGetValue("edata", out string edata))
            {
                type = JsonDocument.Parse(edata).RootElement.GetProperty("type").GetString();
            }
            if (path == "saveLoadMap" && type == "LoadMap")
            {
                string village = Village(form.TryGetValue("deviceId", out string id) ? id : string.Empty);
                using (JsonDocument document = JsonDocument.Parse(village))
                {
                    if (document.RootElement.TryGetProperty("error", out JsonElement error))
                    {
                        status = 400;
                        return error.GetString();
                    }
                }
                return village;
            }
            if (path == "saveLoadMap" && (type == "DailyGifts" || type == "FightingLogs" || type == "SinglePlayerMap"))
            {
                return File.ReadAllText(Path.Combine(dataFolder, type + ".json"));
            }
            lock (saved)
            {
                saved.Add(form);
            }
            return "{\"status\":\"ok\"}";
        }

        private string Village(string deviceId)
        {
            string file = Path.Combine(dataFolder, "villages", Path.GetFileName(deviceId) + ".json");
            return File.ReadAllText(File.Exists(file) ? file : Path.Combine(dataFolder, "villages", "default.json"));
        }

        private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            var form = new Dictionary<string, string>();
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                string key = Uri.UnescapeDataString(equals < 0 ? pair : pair.Substring(0, equals));
                form[key] = equals < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(equals + 1).Replace('+', ' '));
            }
            return form;
        }
    }
}
