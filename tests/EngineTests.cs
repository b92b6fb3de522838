/*
 * Adds particle_Destroy to a new object and checks the timing: after 59 frames of 1/30 s (1.97 s)
 * the object still exists, and after 61 frames (2.03 s) it is gone and Find no longer gives it.
 */
using UnityEngine;
using Xunit;

public class EngineTests : Fresh
{
    [Fact]
    public void ParticleDestroyRemovesItsObjectAfterTwoSecondsOfFrames()
    {
        var effect = new GameObject("Sparks");
        effect.AddComponent<particle_Destroy>();
        Engine.Frames(59, 1f / 30f);
        Assert.True(effect != null);
        Engine.Frames(2, 1f / 30f);
        Assert.True(effect == null);
        Assert.Null(GameObject.Find("Sparks"));
    }
}
