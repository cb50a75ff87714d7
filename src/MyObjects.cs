/*
 * Only holds an array of GameObjects set in the inspector; it runs no code.
 */
using UnityEngine;

public class MyObjects : MonoBehaviour
{
    public GameObject[] objects;
}
