// Stand-in for the online book-data web service (getBook.ashx / insertBook.ashx), which can't be had here.
// Loopback HTTP server: keeps the Tb_info records POSTed to /insertBook.ashx (as the JSON objects they came as)
// and answers GET /getBook.ashx?isbn=...&title=0|1 with a JSON array of matching records ("[]" if none).
// Usage: dotnet run -- [--port 8090] [--data FILE]
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

int port = 8090;
string dataFile = null;
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
    else if (args[i] == "--data" && i + 1 < args.Length) dataFile = args[++i];
    else { Console.Error.WriteLine("usage: BookService [--port N] [--data FILE]"); return 2; }
}

var records = new List<JsonObject>();
if (dataFile != null && File.Exists(dataFile))
    foreach (var n in JsonNode.Parse(File.ReadAllText(dataFile)) as JsonArray ?? new JsonArray())
        if (n is JsonObject o) records.Add((JsonObject)o.DeepClone());

var jsonOut = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

// The string form of a field (null when missing or JSON null).
static string Field(JsonObject o, string name) =>
    o[name] is JsonValue v ? (v.TryGetValue(out string s) ? s : v.ToJsonString()) : null;
static string NormIsbn(string s) => s?.Replace("-", "").Trim().ToUpperInvariant() ?? "";
// Percent-decode a query part. HttpListener reads a raw (unescaped) UTF-8 request line as Latin-1, so if the
// decoded text is all Latin-1 and its bytes are valid UTF-8, read them as UTF-8.
static string Unescape(string s)
{
    s = Uri.UnescapeDataString(s.Replace('+', ' '));
    if (s.Any(c => c > 0xFF) || s.All(c => c < 0x80)) return s;
    try { return new UTF8Encoding(false, true).GetString(Encoding.Latin1.GetBytes(s)); } catch (DecoderFallbackException) { return s; }
}

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Prefixes.Add($"http://localhost:{port}/");
listener.Start();
Console.WriteLine($"BookService stand-in listening on http://127.0.0.1:{port}/ ({records.Count} records" +
                  (dataFile != null ? $", data file {dataFile})" : ")"));

while (true)
{
    var ctx = await listener.GetContextAsync();
    int status = 200;
    string body;
    try
    {
        string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
        string endpoint = path.Substring(path.LastIndexOf('/') + 1).ToLowerInvariant();
        if (endpoint == "getbook.ashx")
        {
            // Parse the raw query ourselves: the client does not URL-encode, and '?&isbn=' has an empty pair.
            var q = new Dictionary<string, string>();
            foreach (var pair in ctx.Request.Url.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string k = eq < 0 ? pair : pair[..eq], v = eq < 0 ? "" : pair[(eq + 1)..];
                q[Unescape(k)] = Unescape(v);
            }
            string key = q.GetValueOrDefault("isbn", "").Trim();
            bool byTitle = q.GetValueOrDefault("title", "0").Trim() == "1";
            var hits = new JsonArray();
            if (key.Length > 0)
                foreach (var r in records)
                {
                    bool match = byTitle
                        ? (Field(r, "bk_name") ?? "").Contains(key, StringComparison.OrdinalIgnoreCase)
                        : NormIsbn(Field(r, "bk_isbn")) == NormIsbn(key) || NormIsbn(Field(r, "bk_ean13")) == NormIsbn(key);
                    if (match) hits.Add(r.DeepClone());
                }
            body = hits.ToJsonString(jsonOut);
        }
        else if (endpoint == "insertbook.ashx" && ctx.Request.HttpMethod == "POST")
        {
            string text = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            if (JsonNode.Parse(text) is not JsonObject rec) throw new FormatException("body is not a JSON object");
            // Keep every record; one with the same ISBN and title as an earlier one replaces it.
            int old = records.FindIndex(r => NormIsbn(Field(r, "bk_isbn")) == NormIsbn(Field(rec, "bk_isbn"))
                                          && (Field(r, "bk_name") ?? "").Trim() == (Field(rec, "bk_name") ?? "").Trim());
            if (old >= 0) records[old] = rec; else records.Add(rec);
            if (dataFile != null)
            {
                var all = new JsonArray(records.Select(r => (JsonNode)r.DeepClone()).ToArray());
                File.WriteAllText(dataFile + ".tmp", all.ToJsonString(jsonOut));
                File.Move(dataFile + ".tmp", dataFile, true);
            }
            Console.WriteLine($"{(old >= 0 ? "replaced" : "stored")} {Field(rec, "bk_isbn")} {Field(rec, "bk_name")}");
            body = "{\"result\":\"ok\"}";
        }
        else { status = 404; body = "{\"error\":\"not found\"}"; }
    }
    catch (Exception ex) when (ex is JsonException or FormatException)
    {
        status = 400;
        body = JsonSerializer.Serialize(new { error = ex.Message });
    }
    var bytes = Encoding.UTF8.GetBytes(body);
    ctx.Response.StatusCode = status;
    ctx.Response.ContentType = "application/json; charset=utf-8";
    ctx.Response.ContentLength64 = bytes.Length;
    ctx.Response.OutputStream.Write(bytes);
    ctx.Response.Close();
}
