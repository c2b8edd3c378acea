// Stands in for the Unity engine: facts about the device. This machine's device id is made once
// (32 hex digits, as a phone reports it) and kept in the file device_id in the data folder.
using System;
using System.IO;

namespace UnityEngine
{
	public static class SystemInfo
	{
		private static string deviceUniqueIdentifier_;

		public static string deviceUniqueIdentifier
		{
			get
			{
				if (deviceUniqueIdentifier_ == null)
				{
					string path = Path.Combine(Application.persistentDataPath, "device_id");
					if (File.Exists(path))
					{
						deviceUniqueIdentifier_ = File.ReadAllText(path).Trim();
					}
					else
					{
						deviceUniqueIdentifier_ = Guid.NewGuid().ToString("N");
						File.WriteAllText(path, deviceUniqueIdentifier_);
					}
				}
				return deviceUniqueIdentifier_;
			}
		}
	}
}
