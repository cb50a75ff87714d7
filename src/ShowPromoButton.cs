/*
 * Shows or hides this object once at start, following GameData.showPromo.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowPromoButton : MonoBehaviour
{
    private void Start()
    {
        gameObject.SetActive(GameData.showPromo);
    }
}
