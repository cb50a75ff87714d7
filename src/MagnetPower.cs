/*
 * While the static enable flag is set and bonusType is 1, each physics step pulls this Rigidbody2D
 * toward the static Club object if it is inside radius; bonusType 0 applies no force.
 */
using UnityEngine;

public class MagnetPower : MonoBehaviour
{

    public float radius = 3.0f;
    public float power = 10.0f;
    public static bool enable;
    public static int bonusType;
    static public GameObject Club = null;
    void Start()
    {
        
    }

    void Update()
    {
       
    }

    private void FixedUpdate()
    {
        if (enable)
        {
            switch (bonusType)
            {
                case 0:
                    break;

                case 1:
                    // Club is static and shared by every instance, so it has to be assigned before
                    // case 1 runs.
                    Vector3 center = Club.transform.position;
                    Vector3 magnetDir = transform.position - center; 

                    if (Vector3.Distance(transform.position, center) < radius)
                    {
                        // The force falls off linearly: factor 1 at distance 0, 0.5 at 1.5 with
                        // radius 3, and 0 at the radius.
                        float calc = 1 - (magnetDir.magnitude / radius);
                        // magnetDir points away from Club, so the -1 turns the push into a pull
                        // toward it.
                        GetComponent<Rigidbody2D>().AddForce((magnetDir.normalized * calc * power * -1));
                    }
                    break;
            }
        }
    }
}
