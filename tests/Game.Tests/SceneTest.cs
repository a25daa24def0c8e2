using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and the game's static state as the program starts with it,
// and fails if a script threw on the way.
public abstract class SceneTest : System.IDisposable
{
    static readonly Dictionary<FieldInfo, object> startValues = new Dictionary<FieldInfo, object>();

    static SceneTest()
    {
        foreach (System.Type t in typeof(spmaster).Assembly.GetTypes())
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) startValues[f] = f.GetValue(null);
    }

    protected SceneTest()
    {
        Host.Reset();
        foreach (KeyValuePair<FieldInfo, object> p in startValues) p.Key.SetValue(null, p.Value);
    }


    public void Dispose()
    {
        Assert.DoesNotContain(Host.log, l => l.StartsWith("Exception"));
    }
}
