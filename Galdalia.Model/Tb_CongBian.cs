/*
 * Holds one series title in its single name property.
 */
namespace Galdalia.Model
{
    using System;

    /// <summary>
    /// 丛编(丛书题名)
    /// </summary>
    [Serializable]
    public class Tb_CongBian
    {
        public string name { get; set; }
    }
}
