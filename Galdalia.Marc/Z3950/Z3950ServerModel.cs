namespace Galdalia.Z3950
{
    /// <summary>
    /// 图书数据服务器
    /// </summary>
    public class Z3950ServerModel
    {
        /// <summary>
        /// 服务器名称
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ServerIp { get; set; }
    }
}
