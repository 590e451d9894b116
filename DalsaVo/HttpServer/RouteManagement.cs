/*
 * Builds the table from route strings to handler objects by reflection over one assembly and
 * namespace. HttpServerManagement calls registerRoute during init and then getHandler for each
 * request from pool threads. Every route of one class shares a single handler instance, so any
 * state in a handler is shared across concurrent requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DalsaVo.Text;
using DalsaVo.ZException;

namespace DalsaVo.HttpServer
{
    class RouteManagement
    {
        public static readonly RouteManagement Instance = new RouteManagement();
        private RouteManagement()
        {
            routeMap = new Dictionary<string, IHttpCallback>();
        }

        /// <summary>
        /// Keys are exact, case-sensitive paths without a leading '/', matching the key
        /// HandleRequest derives from RawUrl.
        /// </summary>
        public Dictionary<string, IHttpCallback> routeMap { get; private set; }

        public IHttpCallback getHandler(string url)
        {
            if (routeMap.ContainsKey(url))
            {
                return routeMap[url];
            }
            return null;
        }

        /// <summary>
        /// Clears the table first, so a second init drops routes from an earlier load. Namespace
        /// matching ignores case but must be exact, so sub-namespaces are not scanned.
        /// </summary>
        public void registerRoute(string assembly, string nameSpace)
        {
            routeMap.Clear();

            Assembly asm = Assembly.Load(assembly);

            var controllers = asm.GetTypes()
                    .Where(t => t.IsClass)
                    .Where(t => String.Equals(t.Namespace, nameSpace, StringComparison.InvariantCultureIgnoreCase))
                    .ToList();

            controllers.ForEach(x =>
            {
                // The attribute is read without inheritance, so a subclass is only registered if
                // it carries its own attribute.
                object[] attributes = x.GetCustomAttributes(typeof(HttpControllerAttr), false);

                if (attributes == null || attributes.Length == 0)
                {
                    return;
                }

                var attr = (HttpControllerAttr)attributes[0];
                if (!routeMap.ContainsKey(attr.route))
                {
                    // Needs a public parameterless constructor. A class that does not implement
                    // IHttpCallback fails the cast here, and the exception propagates into init,
                    // which then returns false.
                    var handler = (IHttpCallback)Activator.CreateInstance(x);
                    if (handler != null)
                    {

                        // "img;image" registers the same instance under both keys. For a duplicate
                        // path, the class met first in GetTypes order keeps the route.
                        string[] routes =attr.route.Split(';');
                        foreach (var r in routes)
                        {
                            if (string.IsNullOrWhiteSpace(r))
                            {
                                continue;
                            }
                            if (!routeMap.ContainsKey(r))
                            {
                                routeMap.Add(r, handler);
                            }

                        }
                         
                    }
                }


            });
        }

    }
}
