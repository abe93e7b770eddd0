/*
 * Scrolls a row of sprites endlessly in one direction, wrapping each sprite that leaves the view
 * round to the far end of the row. Awake caches the main camera and its visible world height and
 * width, and Update reads them every frame. For each sprite, Update first checks whether it is
 * fully past the trailing edge and, if so, places it against the furthest sprite on the leading
 * side, then moves it by Speed times frame time.
 */
using System.Collections.Generic;
using UnityEngine;

public enum Direction { Up, Down, Left, Right };

public class ScrollingBackground : MonoBehaviour
{
    /// <summary>
    /// Scroll speed in world units per second, because it is scaled by Time.deltaTime.
    /// </summary>
    public float Speed = 1f;
    public List<SpriteRenderer> sprites = new List<SpriteRenderer>();
    public Direction Dir = Direction.Right;

    /// <summary>
    /// Visible world extent, set once in Awake, so later changes to the camera's size or aspect are
    /// not picked up.
    /// </summary>
    private float heightCamera;
    private float widthCamera;
    private Vector3 PositionCam;
    private Camera cam;

    private void Awake()
    {
        cam = Camera.main;
        heightCamera = 2f * cam.orthographicSize;
        widthCamera = heightCamera * cam.aspect;
    }

    void Update()
    {
        foreach (SpriteRenderer sprite in sprites)
        {
            if (Dir == Direction.Left)
            {
                // The sprite's right edge is compared with the camera's left edge. For example,
                // with orthographicSize 5 and aspect 16/9 the width is about 17.78, so with the
                // camera at x=0 the left edge is about -8.89. A 4-wide sprite at x=-11 has its
                // right edge at -9, so it wraps.
                if (sprite.transform.position.x + sprite.bounds.size.x / 2f < cam.transform.position.x - widthCamera / 2f)
                {
                    // The search includes the sprite being moved. With an empty list the outer
                    // loop never runs, so sprites[0] is only read when at least one sprite exists.
                    SpriteRenderer maxX = sprites[0];
                    foreach (SpriteRenderer spr in sprites)
                    {
                        if (spr.transform.position.x > maxX.transform.position.x)
                            maxX = spr;
                    }
                    // Places it edge to edge past the rightmost sprite and copies that sprite's y.
                    // For example, with the rightmost at x=5 and both 4 wide, the new x is
                    // 5+2+2=9.
                    sprite.transform.position = new Vector2(maxX.transform.position.x + maxX.bounds.size.x / 2f + sprite.bounds.size.x / 2f, maxX.transform.position.y);
                }
            }
            else if (Dir == Direction.Right)
            {
                if (sprite.transform.position.x - sprite.bounds.size.x / 2f > cam.transform.position.x + widthCamera / 2f)
                {
                    SpriteRenderer minX = sprites[0];
                    foreach (SpriteRenderer spr in sprites)
                    {
                        if (spr.transform.position.x < minX.transform.position.x)
                            minX = spr;
                    }
                    // Mirror of the Left case: the sprite goes just left of the leftmost sprite.
                    sprite.transform.position = new Vector2(minX.transform.position.x - minX.bounds.size.x / 2f - sprite.bounds.size.x / 2f, minX.transform.position.y);
                }
            }
            else if (Dir == Direction.Down)
            {
                if (sprite.transform.position.y + sprite.bounds.size.y / 2f < cam.transform.position.y - heightCamera / 2f)
                {
                    SpriteRenderer maxY = sprites[0];
                    foreach (SpriteRenderer spr in sprites)
                    {
                        if (spr.transform.position.y > maxY.transform.position.y)
                            maxY = spr;
                    }
                    // Vertical case: the new y sits above the topmost sprite, and x is taken from
                    // that sprite.
                    sprite.transform.position = new Vector2(maxY.transform.position.x, maxY.transform.position.y + maxY.bounds.size.y / 2f + sprite.bounds.size.y / 2f);
                }
            }
            else if (Dir == Direction.Up)
            {
                if (sprite.transform.position.y - sprite.bounds.size.y / 2f > cam.transform.position.y + heightCamera / 2f)
                {
                    SpriteRenderer minY = sprites[0];
                    foreach (SpriteRenderer spr in sprites)
                    {
                        if (spr.transform.position.y < minY.transform.position.y)
                           minY = spr;
                    }
                    sprite.transform.position = new Vector2(minY.transform.position.x, minY.transform.position.y - minY.bounds.size.y / 2f - sprite.bounds.size.y / 2f);
                }
            }
            // Movement follows wrapping, so a wrapped sprite still advances this frame. Translate
            // moves along the sprite's own local axes.
            if (Dir == Direction.Left)
                sprite.transform.Translate(new Vector2(Time.deltaTime * Speed * -1f, 0f));
            else if (Dir == Direction.Right)
                sprite.transform.Translate(new Vector2(Time.deltaTime * Speed, 0f));
            else if (Dir == Direction.Down)
                sprite.transform.Translate(new Vector2(0f, Time.deltaTime * Speed * -1f));
            else if (Dir == Direction.Up)
                sprite.transform.Translate(new Vector2(0f, Time.deltaTime * Speed));
        }
    }
}
