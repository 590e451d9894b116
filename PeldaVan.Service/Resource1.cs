/*
 * Exposes the embedded Resource1.sql script as text and reads the resource stream again on every
 * access to init; if the resource is missing, the StreamReader constructor throws.
 */
using System.IO;

namespace PeldaVan.Service
{
    /// <summary>
    /// 资源：数据库初始化脚本（Resource1.sql）
    /// </summary>
    internal static class Resource1
    {
        internal static string init
        {
            get
            {
                using (Stream stream = typeof(Resource1).Assembly.GetManifestResourceStream("PeldaVan.Service.Resource1.sql"))
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
