// スタート: シーンを組み立て、60フレーム/秒の実時間でフレームを回し、標準入力のコマンドを一行ずつ受ける
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Program
{
    private const float FRAME_SECONDS = 1f / 60f;

    public static void Main()
    {
        ExampleScene.Build();
        bool started = false;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ');
            //設定(pref)の後、最初のコマンドで最初のフレーム(Start)を回す
            if (!started && words[0] != "pref")
            {
                RunFrames(FRAME_SECONDS);
                started = true;
            }
            switch (words[0])
            {
                case "tap":
                    GameObject target = GameObject.Find(words[1]);
                    if (target == null)
                    {
                        Console.WriteLine("no object: " + words[1]);
                        break;
                    }
                    target.SendMessage("TapButton");
                    RunFrames(1f);
                    break;
                case "wait":
                    RunFrames(float.Parse(words[1], CultureInfo.InvariantCulture));
                    break;
                case "look":
                    Console.Write(PlayerLoop.Look());
                    break;
                case "pref":
                    PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
                    break;
                default:
                    Console.WriteLine("commands: tap NAME | wait SECONDS | look | pref KEY VALUE");
                    break;
            }
        }
    }

    /// <summary>
    /// 実時間でフレームを回す
    /// </summary>
    private static void RunFrames(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / FRAME_SECONDS); i++)
        {
            PlayerLoop.Frame(FRAME_SECONDS);
            Thread.Sleep(TimeSpan.FromSeconds(FRAME_SECONDS));
        }
    }
}
