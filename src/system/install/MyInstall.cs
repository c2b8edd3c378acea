/*
 * Sets up the install-bonus manager with the bonus item name, a cap of 100 and a rate table chosen
 * by language. Applying a bonus remembers its value and adds it as tickets; PushBonusForm later
 * shows it once and clears the remembered value.
 */
namespace system.install {
	public class MyInstall : system.install.ui.InstallManager {

		private int gBonus_ = -1;

		private MyInstall() {
			LAYOUT_ID = 0;
			BONUS_NAME = "ﾁｹｯﾄ"; // アイテム名を指定します("ﾁｹｯﾄ" etc.)
			BONUS_MAX = new ext.util.ExInt(100); // 上限限界を設定します
		}

		internal override int[][] GetBonusItemRateTable() { // ガチャで当選する確率のテーブルを返します
			if (bririlin.unity.util.Language.Japanese()) { // 日本語
				return new int[][] {
					new int[] { 0, 100 },
					new int[] { 100, 40 },
				};
			}
				else { // 英語
					return new int[][] {
					new int[] { 0, 1000 },
					new int[] { 100, 600 },
					};
				}
		}

		/// <summary>
		/// Creates the shared instance on first access.
		/// </summary>
		public static MyInstall GetInstance() {
			if( instance_==null ){
				instance_ = new MyInstall();
			}
			return (MyInstall) instance_;
		}

		public override void Init() {
			base.Init();
		}

		public override bool ExecuteApplyBonus(system.install.ui.BonusItem item) { // ガチャ実行時の処理を実装します
			gBonus_ = item.GetBonusValue();
			Provisioning(item); // ガチャのステータスを更新します
			return true;
		}

		public void PushBonusForm() {
			// -1 means no pending bonus, so the form is pushed at most once for each applied
			// bonus.
			if (gBonus_ != -1) {
				fm_.Push(global::form.SubForm.CreateGetInstallBonus(gBonus_));
				gBonus_ = -1;
			}
		}

		public override void Provisioning(system.install.ui.BonusItem item) { // ガチャのステータスを更新します
			apdat_.AddTicket(item.GetBonusValue()); // お金、アイテム等を追加
			base.Provisioning(item);
		}
	}
} // namespace: system.install
