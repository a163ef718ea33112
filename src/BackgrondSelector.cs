/*
 * Picks one random index when the scene starts and uses it to set the background sprite and both
 * mountain sprites, so the three always come from matching array slots. The index is drawn once in
 * Start, before either sprite is assigned.
 */
using UnityEngine;

public class BackgrondSelector : MonoBehaviour
{

    /// <summary>
    /// Shared index into both sprite arrays. It is set once in Start and read by both Choose
    /// methods.
    /// </summary>
    public int randomNumber;
    /// <summary>
    /// Upper bound for the draw and never higher than the index it produces. Both sprite arrays
    /// need at least this many entries.
    /// </summary>
    public int arrayLength;
    public SpriteRenderer background;
    public Sprite[] backgroundSprites;
    public SpriteRenderer mountainSpriteRenderer;
    public SpriteRenderer mountain2SpriteRenderer;
    public Sprite[] mountainSprites;

    // Use this for initialization
    void Start()
    {
        RandomNumberGenerator();
        ChooseMountainSprite();
        ChooseBackgroundSprite();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void ChooseBackgroundSprite()
    {
        background.sprite = backgroundSprites[randomNumber];
    }

    void ChooseMountainSprite()
    {
        mountainSpriteRenderer.sprite = mountainSprites[randomNumber];
        mountain2SpriteRenderer.sprite = mountainSprites[randomNumber];
    }

    void RandomNumberGenerator()
    {
        // The integer overload of Random.Range excludes the maximum: arrayLength 3 gives 0, 1 or
        // 2.
        randomNumber = Random.Range(0, arrayLength);
    }
}
