/*
 * A reply shape with a success flag, a message and a string data payload.
 */
using DalsaVo.Text;
using DalsaVo.ZException;
using System.Net.Sockets;
using DalsaVo.Utils;

namespace DalsaVo.Network
{
    public class AjaxJson
    {
        public bool success { get; set; }

        public string msg { get; set; }

        public string data { get; set; }
    }
}
