/*
 * Runs the login sequence as a state machine that is polled once per frame. Update reads the
 * current ELoginState and calls ChangeState when a ThirdPartyPlatform flag allows the next step.
 * ChangeState stores the new state and runs any entry action for it, so every transition must go
 * through it. The states advance from INI_GAME to GET_SERVERLIST, then PLAY_MOVIE, then
 * SERVER_LIST. Update has no exit from the later states.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using bririlin.unity.native;
using System.Runtime.Serialization.Formatters.Binary;
using Assets.Scripts.data;
using bririlin.unity.util;
using bririlin.unity.io;
using main;
using bririlin.common.cfg;
using Assets.MonkeyScript;
using Assets.Scripts;
using java.io;
using bririlin.unity;
using java.lang;
using sg;

public class LoginStatus : GameStatus
{
    /// <summary>
    /// Only ChangeState writes this, and Update reads it every frame to decide whether to advance.
    /// </summary>
    private ELoginState _mLoginState;

    private WWW www_instance;

    public LoginStatus()
    {
    }

    public override void Initialize()
    {
		this._gameStatusName = "LoginStatus";
	}

	public override void Release()
	{
    }

    public void Login()
    {
    }

    /// <summary>
    /// Coroutine that yields one frame at a time until the network manager reports a connection, so
    /// anything after the loop runs only once connected.
    /// </summary>
    private IEnumerator DoLogin()
    {
        while (!Singleton<Globals>.Instance.MGSNetManager.Connected)
        {
            yield return null;
        }
    }

	public override void Pause()
	{
	}

	public override void Resume()
	{
	}

    public override void Update()
    {
        // At most one transition happens per frame, so reaching SERVER_LIST from INI_GAME takes at
        // least three frames. One waits for the SDK address flag, one passes through
        // GET_SERVERLIST, and one waits for the movie flag.
        switch (_mLoginState)
        {
            case ELoginState.INI_GAME:
                if (ThirdPartyPlatform.isSDKSetAdressOK)
                {
                    ChangeState(ELoginState.GET_SERVERLIST);
                }
                break;
            case ELoginState.GET_SERVERLIST:
                // No condition guards this, so GET_SERVERLIST lasts exactly one frame.
                ChangeState(ELoginState.PLAY_MOVIE);
                break;
            case ELoginState.PLAY_MOVIE:
                if (ThirdPartyPlatform.hasPlayedMoving)
                {
                    ChangeState(ELoginState.SERVER_LIST);
                }
                break;
            case ELoginState.SERVER_LIST:
                break;
            case ELoginState.LOGIN_FINISHED:
                break;
            case ELoginState.CREATE_ROLE:
                break;
            case ELoginState.ENTERGAME:
                break;
        }
    }

    private void ChangeState(ELoginState _state)
    {
        _mLoginState = _state;

        switch (_mLoginState)
        {
            case ELoginState.INI_GAME:
                break;
            case ELoginState.GET_SERVERLIST:
                if (!(ThirdPartyPlatform.isCYAllowLogin))
                {
                }
                break;
            case ELoginState.PLAY_MOVIE:
                break;
            case ELoginState.SERVER_LIST:
                break;
            case ELoginState.LOGIN_FINISHED:
                break;
            case ELoginState.CREATE_ROLE:
                break;
            case ELoginState.ENTERGAME:
                break;
        }
    }



    private void InitGame()
    {
        ThirdPartyPlatform.ShowChooseServerPanel();
    }
}
