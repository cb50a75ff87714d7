/*
 * On disable, clears the pause and stop flags, puts the puck back at the origin and sets both
 * scores to zero.
 */
using UnityEngine;
public class RestartOnDisable : MonoBehaviour
{
    public PauseObjects puck;
    private void OnDisable()
    {
        Pause.pause = false;
        Buttons.stop = false;
        puck.ResetPos(new Vector2(0, 0), false);
        Score.ResetScore();
    }
    
}
