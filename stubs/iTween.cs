// Replacement for the iTween script package, written from StageResultPopup's calls: ValueTo sends a
// value moving from "from" to "to" to the target's "onupdate" method every frame, and Stop ends it.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    float m_From;
    float m_To;
    float m_Time;
    float m_Delay;
    string m_OnUpdate;
    bool m_IgnoreTimeScale;
    double m_Elapsed;

    public static void ValueTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.m_From = Convert.ToSingle(args["from"]);
        tween.m_To = Convert.ToSingle(args["to"]);
        tween.m_Time = Convert.ToSingle(args["time"]);
        tween.m_Delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
        tween.m_OnUpdate = (string)args["onupdate"];
        tween.m_IgnoreTimeScale = args.ContainsKey("ignoretimescale") && (bool)args["ignoretimescale"];
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            Destroy(tween);
    }

    void Update()
    {
        m_Elapsed += m_IgnoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (m_Elapsed < m_Delay)
            return;
        float fPercent = (float)Math.Min(1.0, (m_Elapsed - m_Delay) / m_Time);
        gameObject.SendMessage(m_OnUpdate, m_From + (m_To - m_From) * fPercent);
        if (fPercent >= 1f)
            Destroy(this);
    }
}
