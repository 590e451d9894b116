/*
 * Runs a request/response exchange over a serial port. init copies ComConfig settings onto the
 * port, Start opens it and attaches the receive handler, and SendReuqest writes one package's
 * frame and blocks until a reply arrives or the package's timeout passes. Received bytes build up
 * in tempData across DataReceived events until at least frameDataLength bytes exist. The first
 * frame then goes to CurrentRequest.handleResult, and _signal releases the waiting sender.
 * _lockCom stops the receive thread and SendReuqest from changing CurrentRequest and the leftover
 * buffer at the same time. init must run before Start or any send, because handleDataReceive reads
 * config.
 */
using System;
using System.IO.Ports;
using System.Threading;
using DalsaVo;
using DalsaVo.Log;

namespace DalsaVo.ComSer
{
    /// <summary>
    /// 串口实例
    /// </summary>
    public class ComInstance
    {
        /// <summary>
        /// Guards tempData and tempDataLenth between the serial event thread and SendReuqest.
        /// </summary>
        private readonly object _lockCom = new object();
        /// <summary>
        /// 串口
        /// </summary>
        protected SerialPort serPort = new SerialPort();
        /// <summary>
        /// 配置实例
        /// </summary>
        private ComConfig config;
        /// <summary>
        /// 临时数据长度
        /// </summary>
        private int tempDataLenth;
        /// <summary>
        /// 临时数据
        /// </summary>
        private byte[] tempData;
        /// <summary>
        /// 当前请求
        /// </summary>
        protected OutputPackageBase CurrentRequest;
        /// <summary>
        /// 信号量
        /// </summary>
        protected ManualResetEvent _signal = new ManualResetEvent(false);
        #region 方法

        /// <summary>
        /// 初始化
        /// </summary>
        public virtual void init(ComConfig config)
        {
            this.config = config;
            // An open port is closed first because SerialPort rejects a PortName change while
            // open. init does not reopen the port; Start or SendReuqest does that.
            if (serPort.IsOpen)
            {
                serPort.Close();
            }
            serPort.BaudRate = config.BaudRate;
            serPort.DataBits = config.dataBits;
            serPort.StopBits = config.stopBit;
            serPort.Parity = config.parity;
            serPort.PortName = config.comName;
        }
        /// <summary>
        /// 是否繁忙
        /// </summary>
        public bool IsBusy { get; private set; }


        /// <summary>
        /// 处理数据
        /// </summary>
        /// <param name="sp"></param>
        public virtual void handleDataReceive(SerialPort sp)
        {
            int recLen = sp.BytesToRead;
            if (recLen > 0)
            {
                // Leftover bytes from earlier events come first in the buffer. For example, with
                // frameDataLength 8, 3 leftover bytes and 7 new ones, the buffer is 10 bytes long:
                // the first 8 go to handleResult and 2 are kept for the next event.
                byte[] buffer = new byte[recLen + tempDataLenth];
                if (tempDataLenth > 0 && tempData != null && tempData.Length > 0)
                {
                    Array.Copy(tempData, 0, buffer, 0, tempDataLenth);
                }
                sp.Read(buffer, tempDataLenth, recLen);
                if (buffer.Length >= config.frameDataLength)
                {
                    // If no request is pending, a complete frame is dropped, but any bytes beyond
                    // it are still carried over below.
                    if (CurrentRequest != null)
                    {
                        if (buffer.Length > config.frameDataLength)
                        {
                            byte[] outData = new byte[config.frameDataLength];
                            Array.Copy(buffer, 0, outData, 0, config.frameDataLength);
                            CurrentRequest.handleResult(outData);
                        }
                        else
                        {
                            CurrentRequest.handleResult(buffer);
                        }
                        _signal.Set();
                    }
                    // When the buffer is exactly one frame long this becomes 0, and the old
                    // tempData array is ignored because its length no longer counts.
                    tempDataLenth = buffer.Length - config.frameDataLength;
                    if (tempDataLenth > 0)
                    {
                        tempData = new byte[tempDataLenth];
                        Array.Copy(buffer, config.frameDataLength, tempData, 0, tempDataLenth);
                    }

                }
                else
                {
                    // Too short for a frame, so the whole buffer is kept and the next event
                    // appends to it.
                    tempDataLenth = buffer.Length;
                    tempData = buffer;
                }
            }
        }

        private void serPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort sp = (SerialPort)sender;
                if (sp != null)
                {
                    // DataReceived is raised on a secondary thread, so the handler takes the lock
                    // shared with SendReuqest.
                    lock (_lockCom) handleDataReceive(sp);
                }
            }
            catch (Exception ee)
            {
                DalsaVo.Log.Logger.Exception(ee.Message, ee);
            }
        }
        /// <summary>
        /// 串口是否开启
        /// </summary>
        public bool IsOpen
        {
            get { return serPort.IsOpen; }
        }
        /// <summary>
        /// 打开串口
        /// </summary>
        protected void open()
        {
            try
            {
                if (!IsOpen)
                {
                    serPort.Open();
                }
            }
            catch (Exception ee)
            {
                // A failure is only logged. Callers find out by checking IsOpen afterwards.
                Logger.Exception("打开串口失败", ee);
            }
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        public virtual void Start()
        {
            if (IsOpen)
            {
                serPort.Close();
            }
            open();
            if (IsOpen)
            {
                // Removing the handler before adding it keeps exactly one subscription when Start
                // runs more than once.
                serPort.DataReceived -= serPort_DataReceived;
                serPort.DataReceived += serPort_DataReceived;
            }
        }
        /// <summary>
        /// 停止接收串口数据
        /// </summary>
        public virtual void Stop()
        {
            // Only detaches the handler. The port stays open, and later bytes stay unread in its
            // buffer.
            serPort.DataReceived -= serPort_DataReceived;
        }
        /// <summary>
        /// 发送数据包
        /// </summary>
        /// <param name="package"></param>
        public virtual void SendReuqest(OutputPackageBase package)
        {
            if (package != null)
            {
                open();
                try
                {
                    // The event is reset before writing so a Set from an earlier reply cannot
                    // release this wait early.
                    _signal.Reset();
                    byte[] data = package.generateFrameData();
                    Logger.Debug(string.Format("{0}{1}{2}",package.RequestName,Environment.NewLine,BitConverter.ToString(data ?? new byte[0]).Replace("-"," ")));
                    lock (_lockCom)
                    {
                        CurrentRequest = package;
                        // Leftovers are discarded so bytes from an earlier reply are not put in
                        // front of this reply.
                        tempData = null;
                        tempDataLenth = 0;
                    }
                    if (data != null && data.Length > 0)
                    {
                        serPort.Write(data, 0, data.Length);
                    }
                    // Waits at most packageTimeout milliseconds and returns whether or not a reply
                    // came. The caller learns the outcome from the package's own state.
                    _signal.WaitOne(package.packageTimeout,true);
                }
                catch (Exception ee)
                {
                    DalsaVo.Log.Logger.Exception("发送数据失败", ee);
                }
            }
        }
        #endregion


        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            if (serPort != null)
            {
                serPort.Dispose();
            }
        }
    }
}
