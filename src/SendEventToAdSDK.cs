/*
 * Returns the text after "id=" in a URL up to the next '&'; for example, "...?id=com.x&hl=en"
 * gives "com.x".
 */
using UnityEngine;

public class SendEventToAdSDK : MonoBehaviour
{

    public string GetPackageNaneFromURL(string URL)
    {
        // An empty URL returns string.Empty.
        if (URL.Length > 0)
        {
            int start_index = URL.IndexOf("id=") + 3;

            if (start_index < URL.Length)
            {
                string[] parts = URL.Substring(start_index).Split('&');

                return parts[0];
            }
        }

        return string.Empty;
    }
}
