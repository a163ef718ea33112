/*
 * Keeps the camera at a fixed offset from a target and eases toward that spot on each physics
 * step.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform target;
    public float smoothing;

    Vector3 targetCamPos;
    Vector3 offset;   //distance between camera position and player position

    void Start()
    {
        offset = transform.position - target.position;
    }

    void FixedUpdate()
    {
        targetCamPos = target.position + offset;
        // Each step covers a share of the remaining gap equal to smoothing times deltaTime. For
        // example, a smoothing of 5 with a 0.02 s step closes 10% of the gap.
        transform.position = Vector3.Lerp(transform.position, targetCamPos, smoothing * Time.deltaTime);
    }
}
