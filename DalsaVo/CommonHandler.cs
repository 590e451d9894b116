namespace DalsaVo
{
    /// <summary>
    /// 公共常量
    /// </summary>
    public static class CommonHandler
    {
        /// <summary>
        /// 标准时间格式
        /// </summary>
        public const string standerTime = "yyyy-MM-dd HH:mm:ss";
    }
}
