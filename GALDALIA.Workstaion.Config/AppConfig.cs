/*
 * Defines numbered enums for reader devices, encodings, book readers, card, SIP2 protocol, QR and
 * banknote choices, plus one process-wide AppConfig that fixes where the settings file lives.
 * AppConfig.Instance is built once, on first use of the class; its constructor joins the
 * configuration directory with config.ini and creates a single CommonConfig. Sip2Config reads
 * configFileName from this instance on every INI read and write.
 */
using System.ComponentModel;

using DalsaVo;

namespace GALDALIA.Workstaion.Config
{
    public enum ReaderDeviceType
    {
        None=0,
        KeyBoard=1,
        MTMT3=2,
        MTURF=3,
        IDCard=4,
        SoftKeyBoard=5,
        QRCode=6,
    }
    /// <summary>
    /// The numbers are explicit, and each member carries a DescriptionAttribute from
    /// System.ComponentModel, so display text can be read from the attribute while the integer is
    /// what gets stored.
    /// </summary>
    public enum DeviceEncodeType
    {
        [Description("ASCII")]
        Ascii=0,
        [Description("HEX")]
        Hex=1,
        [Description("PRE")]
        Pre=2,
        [Description("TALROLOR")]
        Bc=3,
    }
    public enum BookReaderType
    {
        /// <summary>
        /// 无
        /// </summary>
        [Description("无")]
        None=0,
        /// <summary>
        /// 高频(13.56MHz)
        /// </summary>
        [Description("高频读卡器")]
        HF=1,
        /// <summary>
        /// EPC，UCODE协议(900MHz)，国外
        /// </summary>
        [Description("超高频读卡器(进口)")]
        EPC_F=2,
        /// <summary>
        /// EPC，UCODE协议(900MHz)，国内
        /// </summary>
        [Description("超高频读卡器(国产)")]
        EPC=3,
        /// <summary>
        /// 键盘
        /// </summary>
        [Description("键盘")]
        Keyboard=4,
        /// <summary>
        /// 手持无线高频
        /// </summary>
        [Description("手持无线高频")]
        WIRELESS_HF = 5,
    }

    public enum OneCardType
    {
        None=0,
        NewCapec=1,
    }

    public enum SIP2Type
    {
        /// <summary>
        /// 标准
        /// </summary>
        [Description("标准SIP2")]
        Standard = 0,
        /// <summary>
        /// BCSIP2
        /// </summary>
        [Description("海川SIP2")]
        BCSIP2 = 1,
        /// <summary>
        /// 图创SIP2
        /// </summary>
        [Description("图创SIP2")]
        TCSIP2 = 2

    }

    public enum QRType
    {
        IDQR,
        WeiQR,
    }

    /// <summary>
    /// Each member's number equals its face value, so a cast gives the amount: (int)RMBType.FIFTY
    /// is 50. There is no zero member, so default(RMBType) matches no name.
    /// </summary>
    public enum RMBType
    {
        ONE=1,
        FIVE=5,
        TEN=10,
        TWENTY=20,
        FIFTY=50,
        HUNDRED=100
    }
}

namespace GALDALIA.Workstaion.Config
{
    /// <summary>
    /// 工作站配置：配置目录下的config.ini
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// The runtime builds this once, before first access, so Instance is never null and
        /// configFileName is fixed for the process; the private constructor stops any other
        /// instance being made.
        /// </summary>
        public static readonly AppConfig Instance = new AppConfig();

        private AppConfig()
        {
            // Path.Combine adds a separator only when needed: a configPath of cfg yields
            // cfg\config.ini on Windows.
            configFileName = System.IO.Path.Combine(ApplicationFilePath.configPath, "config.ini");
            commonConfig = new CommonConfig();
        }

        /// <summary>
        /// 配置文件全路径
        /// </summary>
        public string configFileName { get; private set; }

        /// <summary>
        /// 公共配置
        /// </summary>
        public CommonConfig commonConfig { get; private set; }
    }
}
