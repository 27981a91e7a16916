/*
 * Builds a scene with a player and a DinoTrex on a straight track, runs it for one second, then
 * hits the dinosaur every 16 frames until it is dead and prints the end state.
 */
using UnityEngine;
using UnityEngine.UI;

var trex = Program.Scene();
Engine.Frames(60);
// The player's attacks.
while (!trex.dead)
{
    trex.hit();
    // 16 frames at the fixed 1/60 s step come to about 0.27 s.
    Engine.Frames(16);
}
System.Console.WriteLine($"T-rex {trex.transform.position}, player {easy.me.iam.transform.position} life {easy.me.life}, image {trex.img.color}, bar {trex.bar_de_vie.value}, finished {easy.me.finished}");

partial class Program
{
    public static DinoTrex Scene()
    {
        // Drops components from an earlier scene, so repeated calls, as in the tests, don't keep
        // updating old objects.
        Engine.all.Clear();
        easy game = new GameObject().AddComponent<easy>();
        game.iam = new GameObject();
        game.iam.transform.position = new Vector3(0, 1, 50);
        DinoTrex trex = new GameObject().AddComponent<DinoTrex>();
        trex.Target = new GameObject().AddComponent<CurvySplineBase>();
        trex.Target.end = new Vector3(0, 0, 100);
        trex.animator = new Animator();
        trex.animator.Play("Base Layer.Run");
        trex.bar_de_vie = new GameObject().AddComponent<Slider>();
        trex.img = new GameObject().AddComponent<Image>();
        trex.img.color = Color.One;
        trex.life = 2;
        return trex;
    }
}
