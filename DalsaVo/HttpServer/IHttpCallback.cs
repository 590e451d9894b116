using System.Collections.Generic;
using System.Collections.Specialized;

namespace DalsaVo.HttpServer
{
    /// <summary>
    /// 请求回调
    /// </summary>
    public interface IHttpCallback
    {
        /// <summary>
        /// 业务处理
        /// </summary>
        /// <param name="header">请求头</param>
        /// <param name="parms">参数列表</param>
        /// <param name="jsonData">请求JSON</param>
        /// <returns>响应路</returns>
        string hanleRequest(NameValueCollection header,Dictionary<string,string> parms,string jsonData);
    }
}
