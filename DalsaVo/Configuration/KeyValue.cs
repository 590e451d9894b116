namespace DalsaVo.Configuration
{
    /// <summary>
    /// 属性文件的一行 key=value
    /// </summary>
    public class KeyValue
    {
        public KeyValue(string key, string value)
        {
            this.key = key;
            this.value = value;
        }

        public string key { get; set; }

        public string value { get; set; }
    }
}
