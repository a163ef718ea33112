using UnityEngine;

public class LoadDailyChallenge : MonoBehaviour
{

    public GameObject dailyChallengeButton;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The button is only ever switched on here. Hiding it again happens elsewhere.
        if (LoadData.dailyChallengeButton)
        {
            dailyChallengeButton.SetActive(true);
        }
    }
}
