// Plays the Unity engine's part: makes the scene with the real components, sends them their
// messages frame by frame, and delivers the collisions, triggers and keys that physics and the
// player would. The one argument is the scroll direction: Left (the default), Right, Up or Down.
using System;
using System.Linq;
using UnityEngine;

var camera = new GameObject("Main Camera");
Camera.main = camera.AddComponent<Camera>();
// Orthographic size is half the view's height, so the view is 10 high and, at aspect 1.6, 16 wide.
Camera.main.orthographicSize = 5f;
Camera.main.aspect = 1.6f;

var background = new GameObject("background");
var scrolling = background.AddComponent<ScrollingBackground>();
// With no argument the direction is Left. Enum.Parse is case-sensitive and throws on any name that
// is not a Direction member.
scrolling.Dir = Enum.Parse<Direction>(args.FirstOrDefault() ?? "Left");
scrolling.Speed = 4f;
bool vertical = scrolling.Dir == Direction.Up || scrolling.Dir == Direction.Down;
// Five 10-unit tiles centred at -20, -10, 0, 10 and 20 on the scroll axis, each touching the next.
for (int i = -2; i <= 2; i++)
{
    var tile = new GameObject("tile").AddComponent<SpriteRenderer>();
    tile.bounds.size = new Vector3(10f, 10f, 0f);
    tile.transform.position = vertical ? new Vector2(0f, 10f * i) : new Vector2(10f * i, 0f);
    scrolling.sprites.Add(tile);
}

var climber = new GameObject("climber");
var climberBody = climber.AddComponent<Rigidbody2D>();
climber.AddComponent<Climb>();
var pulled = new GameObject("pulled");
var pulledBody = pulled.AddComponent<Rigidbody2D>();
pulled.AddComponent<Pullme>();
var beam = new GameObject("beam");
var beamSprite = beam.AddComponent<SpriteRenderer>();
beamSprite.enabled = false;
beam.AddComponent<TvBeam>();
var quitter = new GameObject("quitter");
quitter.AddComponent<Quitme>();
// The tvside object is not in the scene array, so it gets no messages; it only serves as the
// trigger argument.
var tvside = new GameObject("tvside").AddComponent<Collider>();

var scene = new[] { camera, background, climber, pulled, beam, quitter };
// Every object gets Awake before any object gets Start.
foreach (var message in new[] { "Awake", "Start" })
    foreach (var gameObject in scene)
        gameObject.SendMessage(message);
Console.WriteLine($"start: climber {climberBody.velocity}, pulled {pulledBody.velocity}");

bool quit = false;
// The loop stops once an Update calls Application.Quit, but the frame that quits still prints.
Application.quitting += () => quit = true;
for (int frame = 1; !quit; frame++)
{
    if (frame == 3)
        climber.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject("grapple") });
    if (frame == 4)
        pulled.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject("kid") });
    // The beam sees tvside enter at frame 5, leave at frame 8 and come back at frame 9.
    if (frame == 5 || frame == 9)
        beam.SendMessage("OnTriggerEnter", tvside);
    if (frame == 8)
        beam.SendMessage("OnTriggerExit", tvside);
    if (frame == 10)
        Input.heldKeys.Add("escape");
    Time.deltaTime = 0.5f;
    foreach (var gameObject in scene)
        gameObject.SendMessage("Update");
    var tiles = string.Join(" ", scrolling.sprites.Select(s => (Vector2)s.transform.position));
    Console.WriteLine($"frame {frame}: tiles {tiles}, climber {climberBody.velocity}, pulled {pulledBody.velocity}, beam {(beamSprite.enabled ? "shown" : "hidden")}");
}
