/*
 * Resizes the object so its sprite's texture spans width by height, scaled by the current local
 * scale, and sets the radius of any CircleCollider2D from the texture width. It runs in Awake
 * unless isAwake is false; otherwise SetScale can be called later.
 */
using UnityEngine;

public class SpriteScaler : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    private CircleCollider2D circleCollider;
    public float width;
    public float height;
    public float radiusForCircle;
    private float heightSprite;
    private float widthSprite;

    private float scaleY;
    private float scaleX;
    public bool isAwake = true;

    private void Awake()
    {
        if(isAwake)
            SetScale();

    }

    public void SetScale()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        Sprite sprite = spriteRenderer.sprite;

        if (spriteRenderer != null)
        {
            widthSprite = sprite.texture.width;
            heightSprite = sprite.texture.height;
            // For example, width 100, local scale 1 and a 200-pixel texture give scaleX 0.5; each
            // call multiplies the current scale, so repeated calls compound.
            scaleX = width * transform.localScale.x / widthSprite;
            scaleY = height * transform.localScale.y / heightSprite;

            transform.localScale = new Vector3(scaleX, scaleY, 1);

            circleCollider = GetComponent<CircleCollider2D>();
            if (circleCollider != null)
            {
                // The radius is half the texture width divided by 100, for example 0.64 for 128
                // pixels, in the collider's local units.
                circleCollider.radius = widthSprite / 100f / 2.0f;
            }
        }
    }

}
