using UnityEngine;
using UnityEngine.UI;

public class SetSliderValue : MonoBehaviour
{
    public UnityEngine.UI.Scrollbar vScrollBar;

    // Start is called before the first frame update
    void Start()
    {
        // A value of 1 puts a vertical scrollbar at its top, so the list opens scrolled to the
        // start.
        vScrollBar.value = 1;
    }

    // Update is called once per frame
    void Update()
    {
    }
}
