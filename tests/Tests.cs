using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests that set the engine's static state run one at a time.
public class Tests
{
    static Vector2[] Launch<T>(string target) where T : Component, new()
    {
        var body = new GameObject("body");
        var rb = body.AddComponent<Rigidbody2D>();
        body.AddComponent<T>();
        body.SendMessage("Start");
        var spawned = rb.velocity;
        // A "wall" is not the target, so the expected values need the velocity from Start to
        // survive this collision unchanged.
        body.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject("wall") });
        var missed = rb.velocity;
        body.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject(target) });
        return new[] { spawned, missed, rb.velocity };
    }

    [Fact]
    public void ClimbLaunchesOnGrappleOnly() =>
        Assert.Equal(new[] { new Vector2(3f, 4f), new Vector2(3f, 4f), new Vector2(25f, 30f) }, Launch<Climb>("grapple"));

    [Fact]
    public void PullmeFlingsOnKidOnly() =>
        Assert.Equal(new[] { new Vector2(3f, 4f), new Vector2(3f, 4f), new Vector2(-40f, 40f) }, Launch<Pullme>("kid"));

    [Fact]
    public void TvBeamShowsWhileTvsideIsInside()
    {
        var beam = new GameObject("beam");
        var sprite = beam.AddComponent<SpriteRenderer>();
        beam.AddComponent<TvBeam>();
        var tvside = new GameObject("tvside").AddComponent<Collider>();
        var wall = new GameObject("wall").AddComponent<Collider>();
        beam.SendMessage("OnTriggerEnter", tvside);
        // An exit by some other collider must leave the beam shown.
        beam.SendMessage("OnTriggerExit", wall);
        Assert.True(sprite.enabled);
        beam.SendMessage("OnTriggerExit", tvside);
        beam.SendMessage("OnTriggerEnter", wall);
        Assert.False(sprite.enabled);
        // Hidden, it must still hear tvside come back.
        beam.SendMessage("OnTriggerEnter", tvside);
        Assert.True(sprite.enabled);
    }

    [Fact]
    public void QuitmeQuitsWhileEscapeIsHeld()
    {
        var quits = 0;
        Action count = () => quits++;
        Application.quitting += count;
        var quitter = new GameObject("quitter");
        quitter.AddComponent<Quitme>();
        quitter.SendMessage("Update");
        Assert.Equal(0, quits);
        Input.heldKeys.Add("escape");
        quitter.SendMessage("Update");
        // The key and the handler are removed before the assert, so a failing assert leaves
        // neither behind for later tests.
        Input.heldKeys.Remove("escape");
        Application.quitting -= count;
        Assert.Equal(1, quits);
    }

    // Camera 10 by 10 at the origin; (sx, sy) is the scroll direction. The sprite 8 along it is past
    // the trailing edge and goes flush behind the leader (size 2, 1 across); the one 4 along only moves.
    [Theory]
    [InlineData(Direction.Left, -1f, 0f)]
    [InlineData(Direction.Right, 1f, 0f)]
    [InlineData(Direction.Down, 0f, -1f)]
    [InlineData(Direction.Up, 0f, 1f)]
    public void ScrollingBackgroundMovesTheSpritePastTheTrailingEdgeBehindTheLeader(Direction dir, float sx, float sy)
    {
        // Maps a position along the scroll direction, plus an offset across it, to world space.
        // The squares keep the across offset positive in every direction: for Left, At(8, 0) is
        // (-8, 0) and At(-4, 1) is (4, 1).
        Vector3 At(float along, float across) => new Vector3(along * sx + across * sy * sy, along * sy + across * sx * sx, 0f);
        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        Camera.main.orthographicSize = 5f;
        // An aspect of 1 makes the view 10 by 10, so the edge is 5 from the centre in all four
        // directions.
        Camera.main.aspect = 1f;
        Time.deltaTime = 0.5f;
        var strip = new GameObject("strip");
        var background = strip.AddComponent<ScrollingBackground>();
        background.Dir = dir;
        background.Speed = 2f;
        foreach (var (along, across, size) in new[] { (8f, 0f, 4f), (4f, 0f, 4f), (-4f, 1f, 2f) })
        {
            var sprite = new GameObject("tile").AddComponent<SpriteRenderer>();
            sprite.transform.position = At(along, across);
            sprite.bounds.size = new Vector3(size, size, 0f);
            background.sprites.Add(sprite);
        }
        strip.SendMessage("Awake");
        strip.SendMessage("Update");
        // Each sprite moves Speed × deltaTime = 1 along, giving 8→9, 4→5 and -4→-3. The first
        // one's near edge is then at 9 - 2 = 7, beyond 5, so it is expected flush behind the
        // leader at -3 - 1 - 2 = -6, with the leader's across offset of 1.
        Assert.Equal(new[] { At(-6f, 1f), At(5f, 0f), At(-3f, 1f) }, background.sprites.Select(s => s.transform.position));
    }
}
