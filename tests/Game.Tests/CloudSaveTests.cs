using Xunit;

namespace Game.Tests
{
	public class CloudSaveTests
	{
		// MonkeyData compares the server's record with this digest of the uploaded save.
		[Fact]
		public void SaveDigestChangesWithTheBytesAndIsEmptyForNoSave()
		{
			byte[] save = { 1, 2, 3 };
			Assert.Equal("Uonfc331cyb83SJZevsfrA==", DataHelper.GetMD5HashFromByteArry(save));
			Assert.NotEqual(DataHelper.GetMD5HashFromByteArry(save), DataHelper.GetMD5HashFromByteArry(new byte[] { 1, 2, 4 }));
			Assert.Equal(string.Empty, DataHelper.GetMD5HashFromByteArry(null));
		}
	}
}
