/*
 * Gives the workstation config two registration methods that use "" for success and any other
 * string as a message. Neither reads its RegModel, and each returns the same nonempty message, so
 * neither succeeds.
 */
using DalsaVo.Configuration;

namespace GALDALIA.Workstaion.Config
{
    /// <summary>
    /// 工作站公共配置。在线注册和导入注册需要注册服务器，本程序无法连接，总是拒绝。
    /// </summary>
    public class CommonConfig : ConfigFileBase
    {
        /// <summary>
        /// 在线注册，""为成功，否则为提示信息
        /// </summary>
        public string doOnlineReg(RegModel reg)
        {
            return "无法连接注册服务器，注册失败！";
        }

        /// <summary>
        /// 导入注册，""为成功，否则为提示信息
        /// </summary>
        public string doImportReg(RegModel reg)
        {
            return "无法连接注册服务器，注册失败！";
        }
    }
}
