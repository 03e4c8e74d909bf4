/*
 * Only holds one public flag, false until some code sets it.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
    public bool isDead;
}
