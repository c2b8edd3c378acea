/*
 * Holds a bonus flow response code and message; IsSuccess is true only for RESPONSE_RESULT_OK.
 */
namespace system.install.ui {
	public class IbResult {
		private int response_;
		private string message_;

		public IbResult(int response, string message) {
			this.response_ = response;
			this.message_ = message;
		}

		/**
		 * インストールボーナスAPIの処理結果コードを取得する。
		 *
		 * @return  処理結果コード。<br>
		 *          <pre>IbHelper.RESPONSE_*</pre>のいずれか。
		 */
		public int GetResponse() {
			return this.response_;
		}

		/**
		 * API結果のメッセージを取得する。
		 *
		 * @return  結果のメッセージ。
		 */
		public string GetMessage() {
			return this.message_;
		}

		/// <summary>
		/// Any other code, including the negative IbHelper failure codes, counts as failure.
		/// </summary>
		public bool IsSuccess() {
			return (this.response_ == IbHelper.RESPONSE_RESULT_OK);
		}
	}
}
