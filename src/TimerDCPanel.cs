/*
 * While the daily challenge is not available, shows how long remains of a fixed 900-second wait
 * since the stored play date. The display is formatted in OnGUI.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerDCPanel : MonoBehaviour
{
    public GameObject timerForDailyChallenge;

    public ulong oldTime;
    public ulong currentTime;
    public ulong diff;
    public float secondsDiff;
    public float countdownTimer;

    public Text timerText;
    public Text DCText;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        LoadTimerDCPanel();
    }

    void LoadTimerDCPanel()
    {
        if (LoadData.dailyChallengeButton == false)
        {
            timerForDailyChallenge.SetActive(true);

            currentTime = (ulong)System.DateTime.Now.Ticks;

            oldTime = System.Convert.ToUInt64(LoadData.lastPlayDate);
            diff = currentTime - oldTime;
            // Ticks are 100 nanoseconds each, so dividing by 10,000,000 gives whole seconds. For
            // example, 3,000,000,000 ticks gives 300 seconds.
            secondsDiff = diff / 10000000;

            // With 300 seconds elapsed, the countdown is 600 and OnGUI shows 0:10:00.
            countdownTimer = 900 - secondsDiff;
            // Clamped at zero once the 900 seconds have run out, and the label then reads DC
            // READY.
            if (countdownTimer < 0)
            {
                countdownTimer = 0;
                DCText.text = "DC READY";
            }

        }

    }

    void OnGUI()
    {
        timerText.text = (((int)countdownTimer / 3600).ToString() + ":" + ((int)countdownTimer / 60).ToString("00") + ":" + ((int)countdownTimer % 60).ToString("00"));
    }
}
