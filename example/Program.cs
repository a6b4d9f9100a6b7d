// The host's part: builds the scene that the scripts were written for and plays it on stubs/.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Builds the camera with the components the scripts look up on it, plus two movers; Main and
    /// the tests read the objects by index 0, 1 and 2, so their order is fixed.
    /// </summary>
    public static Scene Load()
    {
        var camera = new GameObject();
        camera.AddComponent<Camera>();
        // Set fills the private serialized field by reflection, here with the RawImage on the same
        // camera.
        camera.AddComponent<CameraController>().Set("blackOutSquare", camera.AddComponent<RawImage>());
        var sound = camera.AddComponent<SoundManager>();
        sound.Set("_bgmAudioSource", camera.AddComponent<AudioSource>());
        sound.Set("audioClip1", new AudioClip());
        camera.AddComponent<Animator>();
        camera.AddComponent<StartAnimationAtTime>();
        camera.AddComponent<StartFadeAtTime>();
        var left = new GameObject();
        left.AddComponent<ObjectMover>();
        var right = new GameObject();
        right.AddComponent<ObjectMover>().goesRight = true;
        return new Scene(camera, left, right);
    }

    public static void Main()
    {
        var scene = Load();
        var camera = scene.objects[0];
        // Advances the scene half a second per pass and prints the running total until a script
        // calls Application.Quit.
        for (var time = 0.5f; !Application.quit; time += 0.5f)
        {
            scene.Update(0.5f);
            Console.WriteLine($"{time} s: black {camera.GetComponent<RawImage>().color.a:0.00}, x {scene.objects[1].transform.position.x} {scene.objects[2].transform.position.x}, {string.Join(" ", camera.GetComponent<Animator>().triggers)}");
        }
    }
}
