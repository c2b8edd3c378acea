/*
 * Parses one install bonus record from received data and exposes its fields. The constructor
 * unpacks the string through IntentUtil and reads five values in a fixed order: gid, bonus value,
 * received time as a long, state and install data gid. ClampBonusValue is the only member that
 * changes a field after construction.
 */
namespace system.install.ui {
	public class BonusItem {
		private ext.util.ExInt gid_; // 通しgid
		ext.util.ExInt bonusValue_; // アイテムの値(ゴールドなど)
		private ext.util.ExLong receivedTimeMillis_; // ボーナスを受け取った時刻のミリ秒表現
		private ext.util.ExInt state_; // アイテムの状態
		private ext.util.ExInt installDataGid_; // インストールデータのgid

		public BonusItem(string installBonusInfo) {
			byte[] bData = bririlin.unity.util.IntentUtil.UnpackReceivedData(installBonusInfo);
			java.io.ByteArrayInputStream bis = new java.io.ByteArrayInputStream(bData);
			this.gid_ = new ext.util.ExInt(bririlin.unity.util.StreamUtil.ReadInt(bis));
			this.bonusValue_ = new ext.util.ExInt(bririlin.unity.util.StreamUtil.ReadInt(bis));
			this.receivedTimeMillis_ = new ext.util.ExLong(bririlin.unity.util.StreamUtil.ReadLong(bis));
			this.state_ = new ext.util.ExInt(bririlin.unity.util.StreamUtil.ReadInt(bis));
			this.installDataGid_ = new ext.util.ExInt(bririlin.unity.util.StreamUtil.ReadInt(bis));
			bis.Close();
		}

		/**
		 * ボーナスアイテムの通しgidを取得する。
		 *
		 * @return  通しgid。
		 */
		public int GetGid() {
			return this.gid_.Get();
		}

		/**
		 * ボーナスアイテムの値を取得する。
		 *
		 * @return  ボーナスアイテムの値
		 */
		public int GetBonusValue() {
			return this.bonusValue_.Get();
		}

		/**
		 * ボーナスアイテムの値に上限をかける。
		 *
		 * @param   max     上限値。
		 */
		internal void ClampBonusValue( int max ) {
			// Lowers the value to max only when it is larger; for example 150 with max 100 becomes
			// 100, while 80 stays 80.
			if (this.bonusValue_.Get() > max) {
				this.bonusValue_.Set(max);
			}
		}

		/**
		 * ボーナスを受け取った時刻をミリ秒表現で取得する。
		 *
		 * @return  受け取った時刻(ミリ秒表現)。
		 */
		public long GetReceivedTimeMillis() {
			return this.receivedTimeMillis_.Get();
		}

		/**
		 * 状態値を取得する。
		 *
		 * @return  状態値。
		 */
		public int GetState() {
			return this.state_.Get();
		}

		/**
		 * アプリケーションのインストール時ボーナスの通し番号を取得する。
		 *
		 * @return  通し番号。
		 */
		public int GetInstallDataGid() {
			return this.installDataGid_.Get();
		}
	}
}
