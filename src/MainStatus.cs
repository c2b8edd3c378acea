/*
 * Marks the main scene. The constructor creates one MainStatusPublisher, Initialize announces
 * entering the scene through it and Release announces leaving, so each Initialize pairs with one
 * Release.
 */
using System;
using UnityEngine;

public class MainStatus : GameStatus
{
    private MainStatusPublisher _mPublisher;
    public static readonly float minZoomAmount = 26;

    public static readonly float maxZoomAmount = 68;


    public MainStatus()
    {
        _mPublisher = new MainStatusPublisher();
    }

    public override void Initialize()
    {
        this._gameStatusName = "MainStatus";
        
        this._gameStatusType = Type.GetType("MainStatus");

        _mPublisher.NotifyEnterMainScene();
    }

    public override void Release()
    {
        _mPublisher.NotifyLeaveMainScene();
    }

    public override void Pause()
    {
    }

    public override void Resume()
    {
    }

    public override void Update()
    {
    }
}
