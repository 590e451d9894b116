namespace DalsaVo
{
    /// <summary>
    /// ISBN处理
    /// </summary>
    public static class ISBNHandler
    {
        /// <summary>
        /// ISBN转EAN13：去掉连字符，10位ISBN加978前缀并重算校验位，13位不变
        /// </summary>
        public static string ISBN2EAN13(string isbn)
        {
            string text = (isbn ?? "").Replace("-", "").Trim();
            if (text.Length != 10)
            {
                return text;
            }
            string body = "978" + text.Substring(0, 9);
            int sum = 0;
            for (int i = 0; i < 12; i++)
            {
                sum += (body[i] - '0') * (i % 2 == 0 ? 1 : 3);
            }
            return body + (10 - sum % 10) % 10;
        }
    }
}
