/*
 * Marks a class as an HTTP controller and carries the route text that RouteManagement splits on
 * ';' into several exact-match paths.
 */
using System;
using System.Net.Sockets;
using DalsaVo.Text;
using DalsaVo.ZException;
 

namespace DalsaVo.HttpServer
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class HttpControllerAttr : Attribute
    {
        public HttpControllerAttr(string route )
        {
            this.route = route;
        }

        public string route { get; set; } 
    }
}
