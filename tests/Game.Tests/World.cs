// Test helpers: a fresh stand-in engine world per test, and small builders for the objects a job touches.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World : IDisposable
{
    protected readonly string DataFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected World()
    {
        EngineHost.Reset(DataFolder);
        EngineHost.Quiet = true;
    }

    /// <summary>A new active GameObject (under parent when given) holding a T.</summary>
    protected static T Make<T>(string name = null, GameObject parent = null) where T : Component
    {
        var go = new GameObject(name ?? typeof(T).Name);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go.AddComponent<T>();
    }

    protected static GameObject Child(GameObject parent, string name = "child")
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    public virtual void Dispose()
    {
        EngineHost.Reset(DataFolder);
        try { Directory.Delete(DataFolder, true); } catch (IOException) { }
    }
}
