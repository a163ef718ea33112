/*
 * Pauses and resumes all game audio through the global AudioListener.pause flag.
 */
using UnityEngine;

public class MuteEverything : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }

    public void WillMuteEverything()
    {
        AudioListener.pause = true;
    }

    public void UnMuteEverything()
    {
        AudioListener.pause = false;
    }
}
