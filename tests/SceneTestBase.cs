// テストの共通部分: スタートと同じシーンを組み立て、スタンドインのプレイヤーループでフレームを回す
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit creates a new instance for each test, so every test starts from a newly built scene with
/// its own log list; the assembly attribute above runs tests one at a time because the player loop,
/// Time and PlayerPrefs are static.
/// </summary>
public abstract class SceneTestBase : IDisposable
{
    protected const float FRAME_SECONDS = 1f / 60f;
    /// <summary>
    /// Holds only the message text of each log entry; the stack trace and the log type are dropped.
    /// </summary>
    protected readonly List<string> logs = new List<string>();
    protected readonly CommonObjectFind common;

    protected SceneTestBase()
    {
        // Both settings are stored before the scene is built and before the first frame runs any
        // Start.
        PlayerPrefs.SetInt("SettingSE", 1);
        PlayerPrefs.SetInt("SettingBGM", 1);
        // Subscribed before Build, so lines logged while the scene is built and during its first
        // frame are captured too.
        Application.logMessageReceived += OnLog;
        ExampleScene.Build();
        // One frame runs every pending Start before the common objects are looked up and any test
        // step runs.
        PlayerLoop.Frame(FRAME_SECONDS);
        common = CommonObjectFind.GetCommonObjectFind();
    }

    public virtual void Dispose()
    {
        Application.logMessageReceived -= OnLog;
    }

    private void OnLog(string condition, string stackTrace, LogType type)
    {
        logs.Add(condition);
    }

    protected static void Frames(float seconds)
    {
        // Seconds are rounded to whole frames: 0.5 s gives 30 frames and 0.1 s gives 6. Math.Round
        // rounds a half to even, so 1/120 s gives 0 frames.
        for (int i = 0; i < Math.Round(seconds / FRAME_SECONDS); i++)
        {
            PlayerLoop.Frame(FRAME_SECONDS);
        }
    }

    /// <summary>
    /// 通信を待つので実時間でフレームを回す
    /// </summary>
    protected static void FramesUntil(Func<bool> done)
    {
        // At most 1000 frames, about 16.7 simulated seconds, with a 5 ms sleep after each frame,
        // so a real network reply has time to arrive; if the condition still fails after that, the
        // test fails.
        for (int i = 0; i < 1000 && !done(); i++)
        {
            PlayerLoop.Frame(FRAME_SECONDS);
            Thread.Sleep(5);
        }
        Assert.True(done());
    }

    protected static string PopupText(string popupName)
    {
        GameObject popup = GameObject.Find(popupName);
        // Null when no object has that name; otherwise the text of the popup's BaseBoard/Text
        // child.
        return popup == null ? null : popup.transform.Find("BaseBoard/Text").GetComponent<Text>().text;
    }

    protected static void Tap(string name)
    {
        // Dispatches TapButton to the object found by that name.
        GameObject.Find(name).SendMessage("TapButton");
    }
}
