/*
 * Spawns two background objects from the first two entries of a serialized list. Each frame it
 * slides them rightward from their start positions and wraps each one back after one tile, so the
 * motion loops.
 */
using UnityEngine;
using System.Collections.Generic;  //to open lists

public class ParallaxScrolling : MonoBehaviour
{
    GameObject background, background2, image1, image2;

    /// <summary>
    /// Per-layer settings that can be edited in the inspector: the prefab, the speed in units per
    /// second, the wrap distance and the origin.
    /// </summary>
    [System.Serializable]
    public class ParallaxList  //class for images
    {
        public float scrollSpeed;
        public float tileSize;
        public Vector2 startPosition;
        public GameObject background;

        public ParallaxList(GameObject newbackground, float newScrollSpeed, float newTileSize, Vector2 newStartPosition)
        {
            background = newbackground;

            scrollSpeed = newScrollSpeed;
            tileSize = newTileSize;
            startPosition = newStartPosition;
        }
    }
    public List<ParallaxList> ParallaxScrollingList = new List<ParallaxList>();  //lists of images

    /// <summary>
    /// The list needs at least two entries. Only indices 0 and 1 are instantiated, and Scrolling
    /// moves only those two.
    /// </summary>
    void Awake()
    {
        background = Instantiate(ParallaxScrollingList[0].background, ParallaxScrollingList[0].startPosition, Quaternion.identity);

        background2 = Instantiate(ParallaxScrollingList[1].background, ParallaxScrollingList[1].startPosition, Quaternion.identity);
    }

    void Update()
    {
        Scrolling();
    }

    void Scrolling()  //each picture loops back after moving one tile size
    {
        if (ParallaxScrollingList[0] != null)
        {
            // Mathf.Repeat wraps the distance travelled into the range 0 to tileSize. For example,
            // with a speed of 2 and a tile size of 10, at 7 s the offset is 14 - 10 = 4.
            float newPosition = Mathf.Repeat(Time.time * ParallaxScrollingList[0].scrollSpeed, ParallaxScrollingList[0].tileSize);
            Vector2 move = ParallaxScrollingList[0].startPosition + Vector2.right * newPosition;

            background.transform.position = move;
        }

        if (ParallaxScrollingList[1] != null)
        {
            // The second layer follows the same rule with its own speed and tile size, so the two
            // layers can move at different rates.
            float newPosition = Mathf.Repeat(Time.time * ParallaxScrollingList[1].scrollSpeed, ParallaxScrollingList[1].tileSize);
            Vector2 move = ParallaxScrollingList[1].startPosition + Vector2.right * newPosition;

            background2.transform.position = move;
        }
    }
}
