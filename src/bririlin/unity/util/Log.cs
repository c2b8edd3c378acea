/*
 * The framework's log. Each call writes one entry (with the exception, when one is given) to the
 * standard error stream. Callers decide whether to log at all (most check Config.PRINT first).
 */
using System;

namespace bririlin.unity.util
{
	public static class Log
	{
		private static readonly object lock_ = new object();

		/// <summary>
		/// 情報を出力する (文字列や例外など)
		/// </summary>
		public static void Info(object message)
		{
			Write("I", message == null ? "null" : message.ToString(), null);
		}

		/// <summary>
		/// 情報を出力する
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="e">併せて出力する例外 (null 可)</param>
		public static void Info(string message, Exception e)
		{
			Write("I", message, e);
		}

		/// <summary>
		/// エラーを出力する
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="e">併せて出力する例外 (null 可)</param>
		public static void Error(string message, Exception e)
		{
			Write("E", message, e);
		}

		private static void Write(string level, string message, Exception e)
		{
			string text = level + "/" + message;
			if (e != null)
			{
				text += "\n" + e;
			}
			lock (lock_)
			{
				Console.Error.WriteLine(text);
			}
		}
	}
}
