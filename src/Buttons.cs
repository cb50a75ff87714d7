/*
 * Holds a game-wide static stop flag and one button's up and down sprites.
 */
using UnityEngine;

public class Buttons : MonoBehaviour
{
    public static bool stop;
    public Sprite up;
    public Sprite down;
}
