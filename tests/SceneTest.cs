using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using LanbeVio;
using Xunit;

// The engine's state is static and shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine with the example's device and reads what was printed.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly TextWriter m_Console = Console.Out;
    readonly StringWriter m_Printed = new StringWriter();

    protected SceneTest()
    {
        Engine.Reset();
        AdsManager.Instance = null;
        GameUIControl.Instance = null;
        Screen.dpi = 320;
        Screen.height = 1920;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Console.SetOut(m_Printed);
    }

    public void Dispose()
    {
        Console.SetOut(m_Console);
    }

    protected static void Frame()
    {
        Engine.RunFrame(1f / 60);
    }

    // What was printed since the last call.
    protected string Printed()
    {
        string printed = m_Printed.ToString();
        m_Printed.GetStringBuilder().Clear();
        return printed;
    }

    protected static bool BannerUp(string printed)
    {
        return printed.LastIndexOf("banner shown") > printed.LastIndexOf("banner hidden");
    }
}
