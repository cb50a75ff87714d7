/*
 * Writes the string Texts.GetText returns for place into a UI Text or a TextMesh on the same
 * object; ui decides which component Awake fetches and ChangeText uses.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageManager : MonoBehaviour
{
    TextMesh mesh;
    Text meshUI;
    public Places place;
    public bool ui;
    public bool changeOnEnable;

    private void Awake()
    {
        if (ui)
            meshUI = GetComponent<Text>();
        else
            mesh = GetComponent<TextMesh>();

        ChangeText(Texts.GetText(place));
    }

    void ChangeText(string newText)
    {
        if (ui)
            meshUI.text = newText;
        else
            mesh.text = newText;
    }

    /// <summary>
    /// With changeOnEnable set, the text is looked up again on every enable, not only once in
    /// Awake.
    /// </summary>
    private void OnEnable()
    {
        if (changeOnEnable)
            ChangeText(Texts.GetText(place));
    }
}
