/*
 * Covers four small scene behaviours in turn. LightChange steps a Light's color every half second.
 * LampCull ties a Projector to the renderer's visibility. Pai pulses the color of its own material
 * copy. Replace swaps a placeholder for a clone, and LevelCreator removes level pieces and places
 * a start point.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneEffectsTests : GameTest
{
    [Fact]
    public void LightCyclesLampFollowsVisibilityPaiPulsesOwnMaterial()
    {
        var l = new GameObject("L").AddComponent<Light>();
        l.gameObject.AddComponent<LightChange>();
        var c = new List<Color>();
        for (int i = 0; i < 8; i++)
        {
            Host.RunFrames(1, 0.5f);
            c.Add(l.color);
        }
        // At 0.5 s steps the color goes white, red, green, blue and then back through green, red
        // and white before rising to red again, so the cycle bounces instead of wrapping.
        Assert.Equal(new[] { Color.white, Color.red, Color.green, Color.blue, Color.green, Color.red, Color.white, Color.red }, c);

        var p = new GameObject("P").AddComponent<Projector>();
        var lc = p.gameObject.AddComponent<LampCull>();
        lc.light = p;
        Host.RunFrames(1);
        // After its first frame the projector is off until OnBecameVisible, and OnBecameInvisible
        // turns it off again.
        Assert.False(p.enabled);
        lc.SendMessage("OnBecameVisible");
        Assert.True(p.enabled);
        lc.SendMessage("OnBecameInvisible");
        Assert.False(p.enabled);

        var m = new Material();
        var r = new GameObject("R").AddComponent<Renderer>();
        r.sharedMaterial = m;
        var pai = r.gameObject.AddComponent<Pai>();
        Host.RunFrames(2, 0.4f);
        // Pai works on a copy, so the shared material m keeps white while pai.mat changes.
        Assert.NotSame(m, pai.mat);
        Assert.Equal(Color.white, m.color);
        // After 0.8 s the copy is at half white, and after another 0.8 s it is full white again.
        Assert.Equal(Color.white * 0.5f, pai.mat.color);
        Host.RunFrames(2, 0.4f);
        Assert.Equal(Color.white, pai.mat.color);
    }

    [Fact]
    public void ReplaceSwapsPlaceholderForCopyInPlace()
    {
        var par = new GameObject("Par");
        par.transform.position = Vector3.one;
        var ph = new GameObject("PH");
        ph.transform.SetParent(par.transform);
        ph.transform.position = Vector3.up;
        // The placeholder stays inactive until replaceObj is assigned, so the swap on activation
        // already sees the target.
        ph.SetActive(false);
        ph.AddComponent<Replace>().replaceObj = new GameObject("O");
        ph.SetActive(true);
        var c = GameObject.Find("O(Clone)");
        Assert.Same(par.transform, c.transform.parent);
        // The clone takes the placeholder's parent and world position, Vector3.up, not the
        // parent's position.
        Assert.True(c.transform.position == Vector3.up);
        Host.RunFrames(1);
        // The placeholder is destroyed by the next frame, so Unity's bool check on it is false.
        Assert.True(!ph);
    }

    [Fact]
    public void CreartLevelKeepsRemovedPiecesAndLiftsStartPoint()
    {
        var m = Enumerable.Range(0, 9).Select(i => new GameObject() { transform = { position = Vector3.one * i } }).ToList();
        var c = new GameObject("LC").AddComponent<LevelCreator>();
        c.missionlist = m.Take(6).ToList(); c.finallist = m.Skip(6).ToList();
        c.startpoint = new GameObject("S").transform;
        c.SendMessage("CreartLevel");
        // Of the six mission pieces 4 remain, and of the three final pieces 1 remains; the rest
        // are destroyed.
        Assert.Equal((4, 1), (m.Take(6).Count(g => g), m.Skip(6).Count(g => g)));
        // The start point is placed 2.5 units above one of the surviving mission pieces.
        Assert.Contains(m.Take(6), g => g.transform.position + Vector3.up * 2.5f == c.startpoint.position);
    }
}
