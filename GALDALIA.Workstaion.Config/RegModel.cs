/*
 * A plain data holder for registration details. CommonConfig's registration methods take it but do
 * not read it.
 */
namespace GALDALIA.Workstaion.Config
{
    /// <summary>
    /// 注册信息
    /// </summary>
    public class RegModel
    {
        public string programName { get; set; }

        public string machineCode { get; set; }

        public string regCode { get; set; }

        public string pwd { get; set; }

        public int regId { get; set; }
    }
}
