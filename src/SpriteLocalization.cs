/*
 * Picks this object's sprites by the integer value of Settings.language, for either a UI Image and
 * Button or a SpriteRenderer with the Buttons component. Both arrays are indexed by that value, so
 * their order has to follow the Language enum.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteLocalization : MonoBehaviour
{
    public Sprite[] sprites;
    public Sprite[] downSprites;
    public bool ui=true;

    private void Awake()
    {
        if (ui)
        {
            GetComponent<Image>().sprite = sprites[(int)Settings.language];
            // An empty downSprites array leaves the button's pressed look as it is.
            if (downSprites.Length > 0)
            {
                 
                // The highlighted state reuses the normal sprite, so only pressing changes the
                // picture.
                GetComponent<Button>().spriteState = new SpriteState()
                {
                    highlightedSprite = sprites[(int)Settings.language],
                    pressedSprite = downSprites[(int)Settings.language]
                } ;
            }
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite= sprites[(int)Settings.language];

            if (downSprites.Length > 0)
            {

                // A Buttons component is needed on the object whenever downSprites is not empty.
                var button = GetComponent<Buttons>();
                button.up= sprites[(int)Settings.language];
                button.down = downSprites[(int)Settings.language];
            }
        }
    }
}
