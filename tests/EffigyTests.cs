/*
 * Wires a Ravan animation component by hand, with four one-pixel sprites named frame0 to frame3
 * and four inactive effect objects. The test then steps engine frames to check when the shown
 * sprite and the active effects change.
 */
using UnityEngine;
using Xunit;

public class EffigyTests : Scene
{
    [Fact]
    public void FramesAndEffectsSwitchAtTheirSeconds()
    {
        var effigy = new GameObject("Ravan");
        SpriteRenderer renderer = effigy.AddComponent<SpriteRenderer>();
        AudioSource sound = effigy.AddComponent<AudioSource>();
        RavanAnimationController animation = effigy.AddComponent<RavanAnimationController>();
        animation.RavanaSprites = new Sprite[4];
        for (int i = 0; i < 4; i++)
        {
            animation.RavanaSprites[i] = Sprite.Create(new Texture2D(1, 1) { name = "frame" + i }, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
        }
        animation.fire = Effect(effigy, "fire");
        animation.smoke = Effect(effigy, "smoke");
        animation.explosion = Effect(effigy, "explosion");
        animation.firework = Effect(effigy, "firework");

        // Starting the animation at once shows frame0, turns on fire and smoke and plays the
        // sound, all without a frame being run.
        animation.StartAnimation();
        Assert.Equal("frame0", renderer.sprite.name);
        Assert.True(animation.fire.activeSelf && animation.smoke.activeSelf && sound.isPlaying);
        Assert.False(animation.explosion.activeSelf);

        // Each frame is 0.25 s. Three frames (0.75 s) still show frame0, the fourth (1 s) brings
        // frame1 with explosion and firework, eight more (3 s) bring frame2, and four more (4 s)
        // bring frame3.
        RunFrames(3);
        Assert.Equal("frame0", renderer.sprite.name);
        RunFrames(1);
        Assert.Equal("frame1", renderer.sprite.name);
        Assert.True(animation.explosion.activeSelf && animation.firework.activeSelf);
        RunFrames(8);
        Assert.Equal("frame2", renderer.sprite.name);
        RunFrames(4);
        Assert.Equal("frame3", renderer.sprite.name);
    }

    /// <summary>
    /// Effects start inactive so the test can tell which ones the animation turns on.
    /// </summary>
    private static GameObject Effect(GameObject parent, string name)
    {
        GameObject effect = Child(parent, name);
        effect.SetActive(false);
        return effect;
    }
}
