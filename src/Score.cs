/*
 * Keeps two static scores whose setters also write the value into a TextMesh. Awake copies the
 * inspector meshes into static fields and then zeroes both scores, so the properties can only be
 * set after some Score has run Awake.
 */
using UnityEngine;

public class Score : MonoBehaviour {
    public TextMesh topTextMesh;
    public TextMesh botTextMesh;
    private static TextMesh topText;
    private static TextMesh botText;
    private static int topScore;
    private static int botScore;
    public static int top
    {
        get { return topScore; }
        set
        {
            // The mesh is written first, so it must not be null here.
            topText.text = value.ToString();
            topScore = value;
        }
    }

    public static int bot
    {
        get { return botScore; }
        set
        {
            botText.text = value.ToString();
            botScore = value;
        }
    }

    public static void ResetScore()
    {
        top = 0;
        bot = 0;
    }

    void Awake ()
    {
        topText = topTextMesh;
        botText = botTextMesh;
        // Setting the scores through the properties also makes both meshes show 0.
        ResetScore();
    }
}
