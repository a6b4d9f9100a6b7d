/*
 * Drives the scene from Program.Load in large Scene.Update steps and checks the fade's alpha, the
 * music's time, the movers' positions, the animator's triggers and the quit flag. Each test loads
 * a fresh scene after clearing SoundManager.Instance.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests, which share the engine's statics, never run at once.
public class SceneTests
{
    readonly Scene scene;

    public SceneTests()
    {
        // Cleared so this Load acts as a first load; a load made while Instance is set ends up
        // without a SoundManager.
        SoundManager.Instance = null;
        scene = Program.Load();
    }

    RawImage Square => scene.objects[0].GetComponent<RawImage>();

    [Fact]
    public void CameraFadesInFromBlack()
    {
        Assert.Equal(1f, Square.color.a);
        scene.Update(3);
        Assert.Equal(0f, Square.color.a);
    }

    [Fact]
    public void MusicPlaysOnceAtTheGameSpeed()
    {
        var music = scene.objects[0].GetComponent<AudioSource>();
        scene.Update(1);
        Time.timeScale = 2;
        scene.Update(1);
        Time.timeScale = 1;
        // The 3 s come from 1 s at pitch 1 plus 1 s at pitch 2, since the stub advances audio time
        // by unscaled seconds times pitch.
        Assert.Equal(3f, music.time);
        Assert.Null(Program.Load().objects[0].GetComponent<SoundManager>());
    }

    [Fact]
    public void SceneryWrapsAround()
    {
        var (left, right) = (scene.objects[1].transform, scene.objects[2].transform);
        scene.Update(30);
        Assert.Equal((-30f, 30f), (left.position.x, right.position.x));
        scene.Update(1);
        // One more second carries each mover past its edge to the opposite side.
        Assert.Equal((30f, -30f), (left.position.x, right.position.x));
    }

    [Fact]
    public void AnimationStartsOnceAt60s()
    {
        var triggers = scene.objects[0].GetComponent<Animator>().triggers;
        scene.Update(60);
        Assert.Empty(triggers);
        scene.Update(60);
        scene.Update(60);
        Assert.Equal(["Start"], triggers);
    }

    [Fact]
    public void FadesToBlackAt226sThenQuits()
    {
        scene.Update(226);
        scene.Update(6);
        Assert.Equal(0.5f, Square.color.a);
        scene.Update(6);
        Assert.False(Application.quit);
        scene.Update(6);
        Assert.Equal(1f, Square.color.a);
        Assert.True(Application.quit);
    }
}
