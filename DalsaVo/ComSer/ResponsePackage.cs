/*
 * Declares an abstract response type that processes received bytes.
 */
namespace DalsaVo.ComSer
{
    /// <summary>
    /// 响应数据包
    /// </summary>
    public abstract class ResponsePackage
    {
        public abstract void handleResult(byte[] res);
    }
}
