/*
 * Runs loopback tests for the embedded HTTP JSON server, FtpService.downloadImageFile and
 * ComInstance. StartServer starts HttpServerManagement.Instance on a free port, and the server
 * finds BookController by its HttpControllerAttr routes. Send issues a request and returns status,
 * content type and body, even for error statuses. Downloads come from an in-process HttpListener
 * (FileServer) and a pyftpdlib child process (FtpServer), and UuDecode turns the returned text
 * back into bytes. The serial test checks that a request on a port that cannot be opened returns
 * before its timeout.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DalsaVo.ComSer;
using DalsaVo.HttpServer;
using DalsaVo.Network;
using Xunit;

namespace PeldaVan.Tests.HttpControllers
{
    /// <summary>Controller found by RouteManagement in this namespace.</summary>
    [HttpControllerAttr("api/book;getBook.ashx")]
    public class BookController : IHttpCallback
    {
        public string hanleRequest(NameValueCollection header, Dictionary<string, string> parms, string jsonData)
        {
            // A none parameter makes the handler return an empty string, which the server is
            // expected to send as a 200 with no body.
            if (parms.ContainsKey("none"))
            {
                return "";
            }
            // Values from parms are concatenated into a JSON string, and an empty request body
            // becomes null, as the GET tests expect.
            return "{\"isbn\":\"" + parms["isbn"] + "\",\"title\":\"" + parms["title"] + "\",\"body\":" + (jsonData == "" ? "null" : jsonData) + "}";
        }
    }
}

namespace PeldaVan.Tests
{
    /// <summary>
    /// The embedded HTTP JSON server, file downloads over HTTP and FTP, and the serial port, all on loopback.
    /// </summary>
    public class NetworkTests
    {
        static int FreePort()
        {
            // Port 0 lets the OS pick a free port, which is read back and released for the caller
            // to bind.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static (int status, string type, string body) Send(string method, string url, string body = null)
        {
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.Timeout = 10000;
            if (body != null)
            {
                byte[] b = Encoding.UTF8.GetBytes(body);
                req.ContentType = "application/json";
                using (Stream s = req.GetRequestStream())
                {
                    s.Write(b, 0, b.Length);
                }
            }
            HttpWebResponse resp;
            try
            {
                // HttpWebRequest throws WebException for 4xx and 5xx statuses; the filter keeps
                // its Response so the 404 test can read status and body, while failures without a
                // response, such as a timeout, still propagate.
                resp = (HttpWebResponse)req.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                resp = (HttpWebResponse)ex.Response;
            }
            using (resp)
            using (var r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
            {
                return ((int)resp.StatusCode, resp.ContentType, r.ReadToEnd());
            }
        }

        static string StartServer()
        {
            string url = "http://127.0.0.1:" + FreePort(); // no trailing '/': init adds it
            // The last two arguments name the assembly and namespace scanned for controllers.
            Assert.True(HttpServerManagement.Instance.init(url, "PeldaVan.Tests", "PeldaVan.Tests.HttpControllers"));
            return url;
        }

        [Fact]
        public void HttpServerAnswersAJsonRequest()
        {
            string url = StartServer();

            // The title is UTF-8 percent-encoding that the server is expected to decode to 数据
            // before it reaches parms.
            var r = Send("POST", url + "/api/book?isbn=978-7-04-019058-3&title=%E6%95%B0%E6%8D%AE", "{\"n\":1}");

            Assert.Equal(200, r.status);
            Assert.StartsWith("application/json", r.type);
            Assert.Equal("{\"isbn\":\"978-7-04-019058-3\",\"title\":\"数据\",\"body\":{\"n\":1}}", r.body);
        }

        [Fact]
        public void HttpServerRoutesEachListedPathAndRefusesUnknownOnes()
        {
            string url = StartServer();

            var second = Send("GET", url + "/getBook.ashx?isbn=1&title=0"); // second path of "api/book;getBook.ashx"
            var unknown = Send("GET", url + "/api/books?isbn=1");
            var empty = Send("GET", url + "/api/book?none=1");

            Assert.Equal((200, "{\"isbn\":\"1\",\"title\":\"0\",\"body\":null}"), (second.status, second.body));
            // Unknown paths get a 404 with plain text 未知的请求, readable because Send keeps error
            // responses.
            Assert.Equal((404, "未知的请求"), (unknown.status, unknown.body));
            Assert.Equal((200, ""), (empty.status, empty.body)); // empty handler result: no body
        }

        [Fact]
        public void PausedHttpServerClosesRequestsWithoutAnAnswer()
        {
            string url = StartServer();
            // After stopListen the test expects requests to still connect but get an empty 200;
            // finally restarts listening even if the assertion fails, since the server is a shared
            // singleton.
            HttpServerManagement.Instance.stopListen();
            try
            {
                var paused = Send("GET", url + "/api/book?isbn=1&title=0");
                Assert.Equal((200, ""), (paused.status, paused.body));
            }
            finally
            {
                HttpServerManagement.Instance.startListen();
            }
            // After startListen the same request is answered normally again.
            Assert.Equal(200, Send("GET", url + "/api/book?isbn=1&title=0").status);
        }

        /// <summary>Undoes EncodeAndDecode.uuencode: a length character, then 4 characters for 3 bytes.</summary>
        static byte[] UuDecode(string text)
        {
            var bytes = new List<byte>();
            foreach (string line in text.Split('\n'))
            {
                // The first character encodes the line's byte count as (c - 32) & 63; a backquote
                // gives (96 - 32) & 63 = 0, so it and empty lines are skipped.
                int n = line.Length == 0 ? 0 : (line[0] - 32) & 63;
                if (n == 0)
                {
                    continue;
                }
                var group = new List<byte>();
                // Each 4-character group packs 3 bytes at 6 bits per character; the last group may
                // carry padding beyond n.
                for (int i = 1; i + 4 <= line.Length; i += 4)
                {
                    int c0 = (line[i] - 32) & 63, c1 = (line[i + 1] - 32) & 63, c2 = (line[i + 2] - 32) & 63, c3 = (line[i + 3] - 32) & 63;
                    group.Add((byte)((c0 << 2) | (c1 >> 4)));
                    group.Add((byte)((c1 << 4) | (c2 >> 2)));
                    group.Add((byte)((c2 << 6) | c3));
                }
                // A line of n bytes must have 1 + ceil(n / 3) * 4 characters; a full 45-byte line
                // has 1 + 15 * 4 = 61.
                Assert.Equal(1 + (n + 2) / 3 * 4, line.Length);
                // Take(n) drops the last group's padding: the final 301 - 6 * 45 = 31 bytes fill
                // 11 groups, 33 bytes, and 2 are dropped.
                bytes.AddRange(group.Take(n));
            }
            return bytes.ToArray();
        }

        /// <summary>A loopback HTTP server handing out one file.</summary>
        sealed class FileServer : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            public readonly string Url;

            public FileServer(string path, byte[] data)
            {
                // HttpListener prefixes must end with '/', and the file is served at Url + path.
                Url = "http://127.0.0.1:" + FreePort() + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                // Serves one request at a time on a background thread until Dispose closes the
                // listener, which makes GetContext throw and ends the loop.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext ctx = listener.GetContext();
                            // Only the exact path gets the bytes, with the default 200; any other
                            // path gets an empty 404.
                            if (ctx.Request.Url.AbsolutePath == "/" + path)
                            {
                                ctx.Response.OutputStream.Write(data, 0, data.Length);
                            }
                            else
                            {
                                ctx.Response.StatusCode = 404;
                            }
                            ctx.Response.Close();
                        }
                    }
                    catch (Exception)
                    {
                        // listener stopped
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                listener.Close();
            }
        }

        /// <summary>Debian's pyftpdlib on a free loopback port, serving one folder to user/pass.</summary>
        sealed class FtpServer : IDisposable
        {
            readonly Process process;
            public readonly string Url;

            public FtpServer(string folder)
            {
                int port = FreePort();
                Url = "ftp://127.0.0.1:" + port + "/";
                // pyftpdlib serves folder on the chosen port to the fixed login user/pass.
                var psi = new ProcessStartInfo("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {port} -d \"{folder}\" -u user -P pass")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                };
                process = Process.Start(psi);
                // Output is read and discarded asynchronously so a full stdout or stderr pipe
                // cannot stall the server.
                process.OutputDataReceived += (s, e) => { };
                process.ErrorDataReceived += (s, e) => { };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // Retries a connection every 100 ms; the filter lets the SocketException escape
                // once 15 seconds pass or the process exits, so a server that never starts fails
                // the test instead of hanging.
                var deadline = DateTime.UtcNow.AddSeconds(15);
                while (true)
                {
                    try
                    {
                        using (var c = new TcpClient())
                        {
                            c.Connect(IPAddress.Loopback, port);
                            return;
                        }
                    }
                    catch (SocketException) when (DateTime.UtcNow < deadline && !process.HasExited)
                    {
                        Thread.Sleep(100);
                    }
                }
            }

            public void Dispose()
            {
                // Kill, then wait up to 5 seconds so the port and pipes are released before the
                // next test.
                if (!process.HasExited)
                {
                    process.Kill();
                }
                process.WaitForExit(5000);
                process.Dispose();
            }
        }

        /// <summary>
        /// A 4-byte frame matching frameDataLength = 4 below; handleResult stores any reply, so a
        /// null Reply shows none arrived.
        /// </summary>
        sealed class StatusRequest : OutputPackageBase
        {
            public byte[] Reply;
            public override string RequestName => "状态查询";
            public override byte[] generateFrameData() => new byte[] { 0xA5, 0x01, 0x00, 0xA6 };
            public override void handleResult(byte[] data) { Reply = data; }
        }

        /// <summary>
        /// A port that cannot be opened: Start and SendReuqest log and return, without waiting for a reply.
        /// (A request answered through a socat pty cannot be run here: Mono's SerialPort.Open fails on a
        /// pty, "Inappropriate ioctl for device", and Mono never raises DataReceived.)
        /// </summary>
        [Fact]
        public void SerialRequestOnAPortThatCannotBeOpenedReturnsWithoutReply()
        {
            var com = new ComInstance();
            com.init(new ComConfig
            {
                comName = Path.Combine(Path.GetTempPath(), "no-tty-" + Guid.NewGuid().ToString("N")),
                BaudRate = 9600, dataBits = 8, parity = Parity.None, stopBit = StopBits.One, frameDataLength = 4,
            });
            com.Start();
            Assert.False(com.IsOpen);

            var request = new StatusRequest();
            var watch = Stopwatch.StartNew();
            // The request must come back before packageTimeout elapses, showing it did not wait
            // for a reply on the closed port.
            com.SendReuqest(request);
            Assert.True(watch.ElapsedMilliseconds < request.packageTimeout);
            Assert.Null(request.Reply);
            com.Dispose();
        }

        static byte[] SampleBytes()
        {
            // 301 bytes: seven 45-byte lines, the last one short and padded
            return Enumerable.Range(0, 301).Select(i => (byte)(i * 7)).ToArray();
        }

        [Fact]
        public void FileIsDownloadedAsUuencodedTextOverHttpAndFtp()
        {
            byte[] data = SampleBytes();
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                File.WriteAllBytes(Path.Combine(folder, "cover.jpg"), data);
                using (var http = new FileServer("cover.jpg", data))
                using (var ftp = new FtpServer(folder))
                {
                    // The HTTP URL is fetched without credentials and the FTP one with user and
                    // pass; both are expected to return the same bytes as uuencoded text.
                    string overHttp = FtpService.downloadImageFile(http.Url + "cover.jpg");
                    string overFtp = FtpService.downloadImageFile(ftp.Url + "cover.jpg", "user", "pass");

                    Assert.Equal(data, UuDecode(overHttp));
                    Assert.Equal(data, UuDecode(overFtp));
                    // The FTP text ends with a backquote line, the zero-count terminator UuDecode
                    // skips.
                    Assert.EndsWith("\n`\n", overFtp);
                }
            }
            finally
            {
                // Deleting in finally removes the served folder even when a server fails to start.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void FailedDownloadGivesEmptyText()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                File.WriteAllBytes(Path.Combine(folder, "cover.jpg"), SampleBytes());
                using (var http = new FileServer("cover.jpg", SampleBytes()))
                using (var ftp = new FtpServer(folder))
                {
                    // A path neither server has, a 404 over HTTP and an absent file over FTP,
                    // yields an empty string rather than an exception.
                    Assert.Equal("", FtpService.downloadImageFile(http.Url + "missing.jpg"));
                    Assert.Equal("", FtpService.downloadImageFile(ftp.Url + "missing.jpg", "user", "pass"));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
