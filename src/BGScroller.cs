using UnityEngine;

// Scroll background.
// Add to Background objects only.
public class BGScroller : MonoBehaviour {
    public float tileSize;
    public float scrollSpeed;

    private Vector2 startPosition;

    public Vector3 temp;
    public float tempX;

	// Use this for initialization
	void Start () {
        startPosition = transform.position; // Get orginal starting position at the beginning of the scene.
	}
	
	// Update is called once per frame
	void Update () {
        temp = transform.position;
        tempX = temp.x;
        Scroll();
	}

    // Maths for how to repeat background tiles based on the tilesize variable.
    private void Scroll()
    {
        // Example: with tileSize 10 and scrollSpeed 1, after 23 seconds the offset is 3. The result
        // is then added to the start position, so the background scrolls and wraps every tile.
        float newPosition = Mathf.Repeat(Time.time * scrollSpeed, tileSize);
        // Only the start position's x and y are kept; z becomes 0.
        Vector2 theTempPosition = startPosition + (Vector2.right * newPosition);

        transform.position = theTempPosition;
    }
}
