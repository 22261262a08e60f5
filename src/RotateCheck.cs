/*
 * Counts spinners entering a trigger and shows the count on the play screen's rotation meter.
 */
using UnityEngine;
using UnityEngine.UI;

public class RotateCheck : MonoBehaviour
{
    public Play play;
    public int rotateNum;

    void Start()
    {
        // Starting at -1 makes the first entry show 0.
        rotateNum = -1;
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Spinner")
        {
            rotateNum++;
            play.rotateMeter.text = rotateNum.ToString();
        }
    }
}
