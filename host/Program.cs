// The engine's part, and no more: the App GameObject with its App component, the engine stand-in's frames at about
// 30 a second, and lines on standard input acted on between frames:
//   click PATH        press the button (or toggle) at PATH, e.g. App/Canvas/Root_2/UILogin/Button_Enter
//   touch PATH        put a finger on PATH and lift it (screens that listen to touches, e.g. the guide's dialogues)
//   type PATH TEXT    set the text of the input field at PATH
//   drag FROM TO      press on FROM, move to TO and lift there (e.g. a skill card from the bench onto the line-up)
//   slide PATH VALUE  set the value of the slider at PATH (e.g. the JiangHu recover-HP amount, Slider_JiTui)
//   dump              print the active scene tree with each Text's text
//   wait N            run N frames before the next line
//   quit              end the game and stop (also at the end of the input)
// A path part NAME[N] names the N-th (from 1) of the active same-named siblings, as dump lists them, e.g.
// .../Panel_Tab/Toggle[2]; a path with spaces in it is put in double quotes, e.g. "App/Canvas/.../Scroll View/Item".
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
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
        string kRest = kLine;
        string kCommand = TakeWord(ref kRest);
        string kPath = TakeWord(ref kRest);
        switch (kCommand)
        {
            case "click":
                Console.WriteLine(EngineHost.Click(kPath) ? "clicked " + kPath : "cannot click " + kPath);
                break;
            case "touch":
                Console.WriteLine(EngineHost.Touch(kPath) ? "touched " + kPath : "cannot touch " + kPath);
                break;
            case "type":
                Console.WriteLine(EngineHost.Type(kPath, kRest.TrimStart()) ? "typed " + kPath : "cannot type " + kPath);
                break;
            case "drag":
                string kTo = TakeWord(ref kRest);
                Console.WriteLine(EngineHost.Drag(kPath, kTo) ? "dragged " + kPath + " to " + kTo : "cannot drag " + kPath + " to " + kTo);
                break;
            case "slide":
                Console.WriteLine(EngineHost.Slide(kPath, float.Parse(kRest, CultureInfo.InvariantCulture)) ? "slid " + kPath : "cannot slide " + kPath);
                break;
            case "dump":
                Console.Write(EngineHost.Dump());
                break;
            case "wait":
                iWaitFrames = int.Parse(kPath);
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine("unknown command: " + kLine);
                break;
        }
        return true;
    }

    /// <summary> Takes the first word off kRest: up to the next space, or what stands between double quotes. </summary>
    static string TakeWord(ref string kRest)
    {
        kRest = kRest.TrimStart();
        bool bQuoted = kRest.StartsWith("\"");
        int iEnd = bQuoted ? kRest.IndexOf('"', 1) : kRest.IndexOf(' ');
        if (iEnd < 0)
        {
            iEnd = kRest.Length;
        }
        string kWord = bQuoted ? kRest.Substring(1, iEnd - 1) : kRest.Substring(0, iEnd);
        kRest = kRest.Substring(Math.Min(iEnd + 1, kRest.Length));
        return kWord;
    }
}
