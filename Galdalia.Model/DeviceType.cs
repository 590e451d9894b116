/*
 * Lists device kinds as int codes, each with a Description attribute text. The values are set
 * explicitly and are not sequential.
 */
using System.ComponentModel;
namespace Galdalia.Model
{
	public enum DeviceType :int { 
		[Description("未知")]Unknown = 0,
		[Description("自助借还机")]SelfCheckInoutMachine = 10,
		[Description("自助办证机")]SelftRegisterMachine = 11,
		[Description("防盗门")]AccessDoor = 12,
		[Description("自助还书机")]AutoCheckInMachine=13,
		[Description("自助微图书馆")]MicMachine=14,
		
		/// <summary>
		/// The codes jump from 14 to 20, so 15 to 19 name no member.
		/// </summary>
		[Description("防盗门主机")]AccessDoorHost = 20,

		[Description("监控")]Camera = 21,
		
	}
}
