/*
 * Scrolls this object's ScrollRect to its top once at start, because 1 is the upper end of the
 * vertical range.
 */
using UnityEngine;
using UnityEngine.UI;

public class NormolizePositionScrollRect : MonoBehaviour {

    void Start()
    {
        GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
    }
}
