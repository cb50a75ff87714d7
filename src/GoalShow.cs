/*
 * Plays this object's animation when it is enabled, freezes it while the pause window is open, and
 * hides the object once the animation has finished outside pause; the static isActive flag stays
 * true for that whole span, and disabling clears Pause.pause and Buttons.stop.
 */
using UnityEngine;

public class GoalShow : MonoBehaviour
{
    public static bool isActive;
    public GameObject windowPause;

    private void OnEnable()
    {
        isActive = true;
        GetComponent<Animation>().Play();
    }

    private void OnDisable()
    {
        Pause.pause = false;
        Buttons.stop = false;
    }

    private void Update()
    {
        if (windowPause.activeSelf)
        {
            foreach (AnimationState state in GetComponent<Animation>())
                state.speed = 0;
        }
        else
        {
            foreach (AnimationState state in GetComponent<Animation>())
                state.speed = 1;
        }

        // The object only hides itself when the pause window is closed, so it is never hidden
        // while the pause menu is up.
        if (!windowPause.activeSelf && !GetComponent<Animation>().isPlaying)
        {
            isActive = false;
            gameObject.SetActive(false);
        }
    }
}
