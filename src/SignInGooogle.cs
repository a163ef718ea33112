using UnityEngine;

//add gpgs scripts to do it
public class SignInGooogle : MonoBehaviour
{
    public AdsAdmob adsAdmob;

    void Awake()
    {
        adsAdmob.RequestBanner();
    }

    void Update()
    {

    }

    //Function shows leader board
    public void LoadLeaderBoard()
    {
        // The leaderboard opens only for a signed-in local user; otherwise the click is ignored.
        if (!Social.localUser.authenticated)
            return;
        Social.ShowLeaderboardUI();
    }

}
