using System;
using ProtoBuf;

namespace sg
{
	/// <summary>Login server: answer to the channel/version check (10037 = too old; isEnforceUpgrade with the download page).</summary>
	[ProtoContract]
	public class LS2C_Channel_And_Version_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public bool isEnforceUpgrade;
		[ProtoMember(3)]
		public string versionDownload = string.Empty;
	}
}
