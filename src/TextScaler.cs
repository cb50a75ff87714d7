/*
 * At Start, sets the local scale to the standard scale divided by the parent scale typed into the
 * inspector; for example, 1 over 0.5 gives 2, so the standard size remains after the parent's
 * scaling.
 */
using UnityEngine;

public class TextScaler : MonoBehaviour {

    public float parentLocalScaleX = 1;
    public float parentLocalScaleY = 1;
    public float standartLocalScaleX;
    public float standartLocalScaleY;
    float localSX;
    float localSY;
 
	void Start () {
        localSX = standartLocalScaleX / parentLocalScaleX;
        localSY = standartLocalScaleY / parentLocalScaleY;
        transform.localScale = new Vector3(localSX, localSY, 1);
    }
	
}
