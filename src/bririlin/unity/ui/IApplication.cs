/*
 * IApplication.cs
 * The application: the engine component (MonoBehaviour) the scene holds. The engine's messages
 * drive it: Start creates it (OnCreate), each Update runs one frame (the player's input and the
 * touches it makes on the surfaces, OnUpdate, then OnDraw and the surfaces into a new frame of the
 * canvas' Graphics), OnApplicationPause suspends and resumes it. Work handed over from other threads (RunOnUiThread) runs on the engine's thread.
 * When a frame leaves no form, the application ends; the back key (Canvas.KEY_BACK) asks the form
 * manager whether it may end.
 */
namespace bririlin.unity.ui {
using System;
using System.Collections.Generic;
using System.Threading;
using bririlin.unity.form;
using UnityEngine;

public abstract class IApplication : MonoBehaviour {
	private static IApplication current_;

	/// <summary>エンジンのスレッド</summary>
	private Thread uiThread_;

	/// <summary>他のスレッドから渡された処理</summary>
	private readonly Queue<UiTask> uiTasks_ = new Queue<UiTask>();

	private bool created_;
	private bool suspended_;
	private bool terminated_;

	/// <summary>ゲーム画面の大きさ</summary>
	private int width_;
	private int height_;

	/// <summary>画面の向き(0 : 既定)</summary>
	private int orientation_;

	/// <summary>エンジンのスレッドで実行する処理</summary>
	private class UiTask {
		public Func<object> func;
		public object result;
		public Exception error;
		public ManualResetEventSlim done = new ManualResetEventSlim(false);
	}

	/// <summary>実行中のアプリケーション</summary>
	public static IApplication GetCurrentApp() {
		return current_;
	}

	/// <summary>アプリケーションを実行中のものとして登録する(コンストラクタから呼ぶ)</summary>
	protected void Init(IApplication app) {
		current_ = app;
		uiThread_ = Thread.CurrentThread;
	}

	public abstract FormManagerBase GetFormManager();

	#region アプリケーションの処理(派生クラスで実装する)
	protected virtual void OnCreate() {
	}

	protected virtual void OnUpdate() {
	}

	protected virtual void OnDraw() {
	}

	protected virtual void OnResume() {
	}

	protected virtual void OnSuspend() {
	}

	protected virtual void OnDestroy() {
	}
	#endregion

	#region エンジンのメッセージ
	private void Start() {
		uiThread_ = Thread.CurrentThread;
		created_ = true;
		OnCreate();
	}

	private void Update() {
		RunUiTasks();
		if (!created_ || terminated_ || suspended_) {
			return;
		}
		Canvas canvas = Canvas.GetInstance();
		canvas.ProcessInput();
		if (canvas.CheckKeyPulse(Canvas.KEY_BACK)) {
			// 戻るキー: 終了してよければ終える
			FormManagerBase fm = GetFormManager();
			if (fm == null || fm.ConfirmTermination()) {
				Terminate();
				return;
			}
		}
		bririlin.unity.surface.SurfaceBase.UpdateTouch(canvas);
		OnUpdate();
		RunUiTasks();
		// フォームが一つも無くなればアプリケーションは終わる (RemoveAllForms で終える画面がある)
		FormManagerBase forms = GetFormManager();
		if (forms != null && forms.GetFormsNum() == 0) {
			Terminate();
			return;
		}
		Graphics g = canvas.GetGraphics();
		g.BeginFrame();
		try {
			OnDraw();
			g.SetOrigin(0, 0);
			g.ClearClip();
			bririlin.unity.surface.SurfaceBase.DrawSurfaces(g);
		} finally {
			g.EndFrame();
		}
	}

	private void OnApplicationPause(bool pause) {
		if (!created_ || terminated_ || pause == suspended_) {
			return;
		}
		suspended_ = pause;
		FormManagerBase fm = GetFormManager();
		if (pause) {
			if (fm != null) {
				fm.Suspend();
			}
			OnSuspend();
		} else {
			if (fm != null) {
				fm.Resume();
			}
			OnResume();
		}
	}
	#endregion

	#region 画面
	/// <summary>ゲーム画面の大きさを設定する</summary>
	public void SetViewport(int width, int height) {
		width_ = width;
		height_ = height;
	}

	public int GetWidth() {
		return width_;
	}

	public int GetHeight() {
		return height_;
	}

	/// <summary>画面の向きを既定に戻す</summary>
	public void ResetOrientation() {
		orientation_ = 0;
	}
	#endregion

	#region 終了
	/// <summary>アプリケーションを終える(このフレームの後でエンジンが止まる)</summary>
	public void Terminate() {
		if (terminated_) {
			return;
		}
		terminated_ = true;
		Application.Quit();
	}

	public bool IsTermination() {
		return terminated_;
	}
	#endregion

	#region スレッド
	/// <summary>エンジンのスレッドで実行する。wait なら終わるまで待ち、その結果を返す</summary>
	public object RunOnUiThread(Func<object> func, bool wait) {
		if (Thread.CurrentThread == uiThread_ || uiThread_ == null) {
			return func();
		}
		UiTask task = new UiTask();
		task.func = func;
		lock (uiTasks_) {
			uiTasks_.Enqueue(task);
		}
		if (!wait) {
			return null;
		}
		task.done.Wait();
		if (task.error != null) {
			throw new Exception("RunOnUiThread", task.error);
		}
		return task.result;
	}

	/// <summary>エンジンのスレッドで実行する。wait なら終わるまで待つ</summary>
	public object RunOnUiThread(Action action, bool wait) {
		return RunOnUiThread(() => {
			action();
			return null;
		}, wait);
	}

	private void RunUiTasks() {
		while (true) {
			UiTask task;
			lock (uiTasks_) {
				if (uiTasks_.Count == 0) {
					return;
				}
				task = uiTasks_.Dequeue();
			}
			try {
				task.result = task.func();
			} catch (Exception e) {
				task.error = e;
			} finally {
				task.done.Set();
			}
		}
	}

	/// <summary>
	/// 条件が満たされるまで interval ミリ秒ごとに確かめて待つ(timeout ミリ秒で諦める、0 は無期限)。
	/// 待つ間も他のスレッドから渡された処理を実行する。満たされたら true
	/// </summary>
	public bool Wait(Func<bool> condition, int interval, int timeout) {
		long start = Environment.TickCount64;
		while (!condition()) {
			if (Thread.CurrentThread == uiThread_) {
				RunUiTasks();
			}
			if (timeout > 0 && Environment.TickCount64 - start >= timeout) {
				return false;
			}
			Thread.Sleep(interval);
		}
		return true;
	}

	public static void Sleep(int millis) {
		Thread.Sleep(millis);
	}
	#endregion

	/// <summary>アプリケーションのパッケージ名(この環境ではアプリケーションのクラス名)</summary>
	public string GetPackageName() {
		return GetType().FullName;
	}
}
}
