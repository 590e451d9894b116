/*
 * Base for a serial request package: a subclass builds the bytes to send in generateFrameData and
 * reads the reply in handleResult, storing the outcome in ack and resultData. ComInstance calls
 * generateFrameData, waits up to packageTimeout milliseconds, and passes received frame bytes to
 * handleResult on its receive thread. CmdAck lists the reply codes, each with a Description text.
 * ByteArrayToUIntTo and checkSum help subclasses decode and check frames.
 */
using System;
using System.ComponentModel;

namespace DalsaVo.ComSer
{
    /// <summary>
    /// 输出包消息
    /// </summary>
    public enum CmdAck
    {
        [Description("测试成功")]
        Success=1, //响应成功
        [Description("测试失败")]
        Failed=2, //响应失败
        [Description("检验失败")]
        CheckSumError=3, //校验错误
        [Description("命令无效")]
        InvalidCmd=4 //不可识别的命令
    }

    /// <summary>
    /// 数据包
    /// </summary>
    public abstract class OutputPackageBase
    {
        /// <summary>
        /// 包名
        /// </summary>
        public abstract string RequestName { get; }

        #region 公共属性

        /// <summary>
        /// 描述
        /// </summary>
        protected string RequestDescription
        {
            get;
            set;
        }
        /// <summary>
        /// 获取项名
        /// </summary>
        public string ItemDescription
        {
            get
            {
                // Falls back to RequestName when RequestDescription is null, empty or whitespace.
                if (!string.IsNullOrWhiteSpace(RequestDescription))
                {
                    return RequestDescription;
                }
                return RequestName;
            }
        }

        /// <summary>
        /// 包类型
        /// </summary>
        public byte PackageType { get; protected set; }

        /// <summary>
        /// 包数据
        /// </summary>
        public byte[] PackageData { get; protected set; }

        /// <summary>
        /// 获取响应消息
        /// </summary>
        public CmdAck ack { get; protected set; }

        /// <summary>
        /// 获取返回数据
        /// </summary>
        public object resultData { get; protected set; }

        /// <summary>
        /// 超时时限
        /// </summary>
        public virtual int packageTimeout
        {
            get
            {
                // Milliseconds. ComInstance.SendReuqest passes this to WaitOne.
                return 3000;
            }
        }
        #endregion

        /// <summary>
        /// 是否存定程序数据
        /// </summary>
        protected bool havePackageData
        {
            get
            {
                return PackageData != null && PackageData.Length > 0;
            }
        }
        #region 方法

        /// <summary>
        /// 按原始16进制取应数组转无符号32位整形
        /// </summary>
        /// <param name="data"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        protected uint ByteArrayToUIntTo(byte[]data,int startIndex)
        {
            if (data != null)
            {
                if (data.Length >= 4)
                {
                    // Needs four bytes from startIndex onward. A shorter array, a null array or a
                    // start too near the end gives 0.
                    if (startIndex <= data.Length - 4)
                    {
                        // Big-endian: bytes 00 00 01 02 give 0x00000102 = 258.
                        uint result =(uint)(data[startIndex]<<24)+(uint)(data[startIndex+1]<<16)+(uint)(data[startIndex+2]<<8)+ (uint)(data[startIndex+3]);
                        if (result == UInt32.MaxValue)
                        {
                            // An all-FF value (4294967295) is reported as 0, the same as a missing
                            // value.
                            return 0;
                        }
                        return result;
                    }
                }
            }
            return 0;
        }


        /// <summary>
        /// 根据命令生成发送的字节数据
        /// </summary>
        /// <returns></returns>
        public virtual byte[] generateFrameData()
        {
            // A null result makes ComInstance skip the write but still wait on the signal.
            return null;
        }

        /// <summary>
        /// 校验和
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected byte checkSum(byte[] data)
        {
            byte sum = 0;
            // Adds every byte except the last, wrapping modulo 256. For example, 01 02 FF xx gives
            // 0x102, kept as 0x02. An empty array gives 0.
            for (int i = 0; i < data.Length - 1; i++)
            {
                sum += data[i];
            }
            return sum;
        }

        /// <summary>
        /// 结果处理
        /// </summary>
        /// <param name="data"></param>
        public virtual void handleResult(byte[] data)
        {

        }

        /// <summary>
        /// 结果处理
        /// </summary>
        /// <param name="data"></param>
        protected virtual void doHandleResut(byte[] data)
        {

        }
        #endregion
    }
}
