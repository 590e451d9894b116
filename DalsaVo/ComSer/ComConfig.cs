using System.IO.Ports;

namespace DalsaVo.ComSer
{
    /// <summary>
    /// 串口配置
    /// </summary>
    public class ComConfig
    {
        #region 属性
        /// <summary>
        /// 发送标志
        /// </summary>
        public byte sendBit { get; set; }
        /// <summary>
        /// 接收标志
        /// </summary>
        public byte recBit { get; set; }
        /// <summary>
        /// 帧数据长度
        /// </summary>
        public int frameDataLength { get; set; }
        /// <summary>
        /// 数据长度
        /// </summary>
        public int DataLength { get; set; }
        /// <summary>
        /// 串口名
        /// </summary>
        public string comName { get; set; }
        /// <summary>
        /// 校验
        /// </summary>
        public Parity parity { get; set; }
        /// <summary>
        /// 比特率
        /// </summary>
        public int BaudRate { get; set; }
        /// <summary>
        /// StopBits
        /// </summary>
        public StopBits stopBit { get; set; }
        /// <summary>
        /// 数据位
        /// </summary>
        public int dataBits { get; set; }
        #endregion
    }
}
