// The engine's part, and no more: the App GameObject with its App component, the engine stand-in's frames at about
// 30 a second, and lines on standard input acted on between frames:
//   click PATH        press the button (or toggle) at PATH, e.g. App/Canvas/Root_2/UILogin/Button_Enter
//   touch PATH        put a finger on PATH and lift it (screens that listen to touches, e.g. the guide's dialogues)
//   type PATH TEXT    set the text of the input field at PATH
//   dump              print the active scene tree with each Text's text
//   wait N            run N frames before the next line
//   quit              end the game and stop (also at the end of the input)
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

static class Program
{
    const float FRAME_TIME = 1f / 30f;

    static int Main()
    {
        BlockingCollection<string> kLines = new BlockingCollection<string>();
        Thread kReader = new Thread(() =>
        {
            string kLine;
            while ((kLine = Console.ReadLine()) != null)
            {
                kLines.Add(kLine);
            }
            kLines.CompleteAdding();
        });
        kReader.IsBackground = true;
        kReader.Start();

        GameObject kApp = new GameObject("App");
        kApp.AddComponent<App>();

        int iWaitFrames = 0;
        Stopwatch kClock = Stopwatch.StartNew();
        while (true)
        {
            if (iWaitFrames > 0)
            {
                iWaitFrames--;
            }
            else
            {
                string kLine;
                if (kLines.TryTake(out kLine))
                {
                    if (!Execute(kLine.Trim(), ref iWaitFrames))
                    {
                        break;
                    }
                }
                else if (kLines.IsCompleted)
                {
                    break;
                }
            }

            EngineHost.Frame(FRAME_TIME);

            int iSleep = (int)(FRAME_TIME * 1000 - kClock.ElapsedMilliseconds);
            if (iSleep > 0)
            {
                Thread.Sleep(iSleep);
            }
            kClock.Restart();
        }

        kApp.SendMessage("OnApplicationQuit");
        return 0;
    }

    /// <summary> Acts on one line; false for quit. </summary>
    static bool Execute(string kLine, ref int iWaitFrames)
    {
        if (kLine.Length == 0)
        {
            return true;
        }
        string[] kParts = kLine.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        switch (kParts[0])
        {
            case "click":
                Console.WriteLine(EngineHost.Click(kParts[1]) ? "clicked " + kParts[1] : "cannot click " + kParts[1]);
                break;
            case "touch":
                Console.WriteLine(EngineHost.Touch(kParts[1]) ? "touched " + kParts[1] : "cannot touch " + kParts[1]);
                break;
            case "type":
                string kText = kParts.Length > 2 ? kParts[2] : "";
                Console.WriteLine(EngineHost.Type(kParts[1], kText) ? "typed " + kParts[1] : "cannot type " + kParts[1]);
                break;
            case "dump":
                Console.Write(EngineHost.Dump());
                break;
            case "wait":
                iWaitFrames = int.Parse(kParts[1]);
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine("unknown command: " + kLine);
                break;
        }
        return true;
    }
}
