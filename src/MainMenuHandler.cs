/*
 * Only holds a static level index, shared by all code.
 */
using UnityEngine;

public class MainMenuHandler : MonoBehaviour
{
    public static int levelIndex;
}
