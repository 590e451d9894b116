/*
 * Hosts a singleton HttpListener that serves JSON replies through handlers found by route. The
 * call order is as follows. init registers routes and starts the listener. It then arms an
 * asynchronous accept loop in OnGetContext. Each request moves to a thread-pool worker running
 * HandleRequest. That method strips the path, looks up an IHttpCallback, passes it the headers,
 * query pairs and body, and writes the returned text. startListen and stopListen only flip a flag
 * that HandleRequest checks, so the listener keeps accepting connections while stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq; 
using System.Threading;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DalsaVo.Text;
using DalsaVo.ZException;

namespace DalsaVo.HttpServer
{
    public class HttpServerManagement
    {
        /// <summary>
        /// Replaced on every init. Read by the accept loop running on pool threads.
        /// </summary>
        HttpListener listener = null;
        /// <summary>
        /// Starts true, so requests are served as soon as init succeeds, even without a startListen
        /// call.
        /// </summary>
        private bool isListening = true; 
        public static readonly HttpServerManagement Instance = new HttpServerManagement();

        private HttpServerManagement()
        { 
        }



        /// <summary>
        /// url may list several prefixes separated by ';'. Returns false, after logging, when route
        /// loading or listener start fails. Calling init again closes the previous listener and
        /// rebuilds the route table.
        /// </summary>
        public bool init(string url, string assembly, string nameSpace)
        {
            try
            {
                if (listener != null)
                {
                    try
                    {
                        listener.Close();
                    }
                    catch { }
                }
                listener = new HttpListener(); 

                string[] validUrls= url.Split(';');
                foreach (var item in validUrls)
                {
                    if (string.IsNullOrWhiteSpace(item))
                    {
                        continue;
                    }
                    string realUrl = item;
                    if (!realUrl.EndsWith("/"))
                    {
                        realUrl += "/";
                    }
                    listener.Prefixes.Add(realUrl);
                } 
         
                // Routes are loaded before Start, so no request can arrive before the table is
                // filled. A failure here also lands in the catch and returns false.
                RouteManagement.Instance.registerRoute(assembly, nameSpace);

                listener.Start();

                Logger.Info(" ===={0}===服务启动成功=====",url); 
                // Starts the accept loop; OnGetContext re-arms itself for every request.
                listener.BeginGetContext(OnGetContext, null);
            }
            catch (Exception ex)
            {
                Logger.Exception(ex);
                Logger.Error(" ===={0}====服务启动失败=====",url);
                return false;
            }
            return true;
        }

        private void OnGetContext(IAsyncResult ar)
        {
            try
            {
                // The next accept is armed before this one is completed, so a new request can
                // arrive while this one is being dispatched. Once the listener is closed these
                // calls throw, and the empty catch ends the chain.
                listener.BeginGetContext(OnGetContext, null);
                HttpListenerContext context = listener.EndGetContext(ar);
                ThreadPool.QueueUserWorkItem(
                    (s) =>
                    {
                        HandleRequest(s);
                    }, context);
            }
            catch { }
        }

        /// <summary>
        /// 开始接受请求
        /// </summary>
        public void startListen()
        {
            isListening = true; 

        }

        /// <summary>
        /// 停止接受请求
        /// </summary>
        public void stopListen()
        { 
            isListening = false; 
        }


        /// <summary>
        /// 处理请求
        /// </summary>
        /// <param name="state"></param>
        public virtual void HandleRequest(object state)
        {
            // When stopped, the connection is closed without a body, so the client gets an empty
            // reply rather than a 404.
            if (!isListening)
            {
                Logger.Debug("处于与服务器断开状态,不处理回调请求");
                ((HttpListenerContext)state).Response.Close();
                return;
            }
            HttpListenerContext context = (HttpListenerContext)state;
            try
            {
                // The route key is RawUrl with the leading '/' and the query removed.
                // "/api/img?id=3" looks up "api/img" and hands "id=3" with kv to
                // RegexPlus.getKeyValueFromText. RawUrl "/" becomes "", which never matches,
                // because registration skips blank routes. It gets a 404 without an error log.
                string url = context.Request.RawUrl;

                Logger.Debug(string.Format("请求:{0},方法：{1}，参数类型：{2}", context.Request.RawUrl, context.Request.HttpMethod, context.Request.ContentType));
               
                Dictionary<string, string> kv = new Dictionary<string, string>();

                if (!string.IsNullOrWhiteSpace(url))
                {
                    if (url.StartsWith("/"))
                    {
                        url = url.Substring(1);
                    }
                    if (url.Contains("?"))
                    {
                        url = url.Substring(0, url.IndexOf("?"));
                        RegexPlus.getKeyValueFromText(context.Request.RawUrl.Substring(context.Request.RawUrl.IndexOf("?") + 1), kv);
                    }

                    IHttpCallback handler = RouteManagement.Instance.getHandler(url);
                    if (handler != null)
                    {
                        // The body is read fully as text even for GET requests, so data may be
                        // empty. Only bodies under 1000 characters are written to the debug log.
                        using (StreamReader reader = new StreamReader(context.Request.InputStream))
                        {
                            string data = reader.ReadToEnd();
                            if (!string.IsNullOrWhiteSpace(data))
                            {
                                if (data.Length < 1000)
                                {
                                    Logger.Debug(string.Format("请求Post数据:{0}", data));
                                }
                                else
                                {
                                    Logger.Debug(string.Format("请求Post数据:超过1000"));
                                }
                            }
                            string result = handler.hanleRequest(context.Request.Headers, kv, data);

                            // An empty handler result writes no body and sets no headers, leaving
                            // the default status.
                            if (!string.IsNullOrWhiteSpace(result))
                            {
                                context.Response.ContentType = "application/json";
                                context.Response.Headers.Add("Access-Control-Allow-Origin: *");
                                context.Response.Headers.Add("Access-Control-Allow-Methods: POST");
                                context.Response.Headers.Add("Access-Control-Max-Age: 1000");
                                Logger.Debug("应答数据：{0}", result);
                                // The reply is always UTF-8 bytes labelled application/json, with
                                // headers allowing cross-origin POST from any origin.
                                byte[] retbyte = System.Text.Encoding.UTF8.GetBytes(result);
                                context.Response.StatusCode = 200;
                                context.Response.OutputStream.Write(retbyte, 0, retbyte.Length);
                            }
                        }
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                        byte[] retbyte = System.Text.Encoding.UTF8.GetBytes("未知的请求");
                        context.Response.OutputStream.Write(retbyte, 0, retbyte.Length);


                        if (!string.IsNullOrWhiteSpace(url))
                        {
                            Logger.Error("{0}找不到对应的处理程序",url);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Exception(ex);
            }
            // Kept outside the main try so the response is closed even after a handler exception.
            // Without this the client would wait until it timed out.
            try
            {
                context.Response.Close();
            }
            catch { }

        }
    }
}
