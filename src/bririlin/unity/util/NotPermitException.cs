/*
 * Thrown when the application is not permitted to run; DisplayMessage is the text shown to the
 * player (main.Main puts it under "起動できません。").
 */
using System;

namespace bririlin.unity.util
{
	public class NotPermitException : Exception
	{
		private readonly string displayMessage_;

		public NotPermitException(string displayMessage) : base(displayMessage)
		{
			displayMessage_ = displayMessage;
		}

		/// <summary>ユーザーに表示するメッセージ</summary>
		public string DisplayMessage
		{
			get { return displayMessage_; }
		}
	}
}
