// Stand-in for the main-thread callbacks of the native plugins (DOTween's update loop, Unity Ads, Google Mobile Ads, IGAWorks): a hidden object that runs their work on the engine's frames.
using System;
using System.Collections;
using UnityEngine;

public class PluginRunner : MonoBehaviour
{
    static PluginRunner ins;

    // A reset world destroys the object, so the next call makes a new one.
    internal static PluginRunner Ins
    {
        get
        {
            if (ins == null)
            {
                GameObject go = new GameObject("[Plugins]");
                DontDestroyOnLoad(go);
                ins = go.AddComponent<PluginRunner>();
            }
            return ins;
        }
    }

    public static void Later(int frames, Action action)
    {
        Ins.StartCoroutine(Wait(frames, action));
    }

    static IEnumerator Wait(int frames, Action action)
    {
        for (int i = 0; i < frames; i++)
            yield return null;
        action();
    }
}
