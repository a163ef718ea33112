using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Puts a widened platform back to resetXValue two seconds after the player touches it.
/// </summary>
public class ResetSizeOfPlatform : MonoBehaviour {

    public Vector3 temp;
    public float resetXValue;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


   void OnCollisionEnter2D (Collision2D other)
    {
       if (other.gameObject.CompareTag(ReferencesMaster._playerTag))
        {
           // Only widths above 1 count as widened. Each new contact starts another coroutine.
           if (transform.localScale.x > 1)
            {
                StartCoroutine(ResetPlatformScale());
            }    
        }
    }

    // Once the player has landed and is standing on the platform, reset its width after a short delay.
    IEnumerator ResetPlatformScale()
    {
        yield return new WaitForSeconds(2);
        temp = transform.localScale;
        temp.x = resetXValue;
        transform.localScale = temp;
    }



    }
