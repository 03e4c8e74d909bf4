/*
 * Publishes the last awakened instance statically; GameOverStart shows the assigned panel.
 */
using UnityEngine;

public class EnemyManager : MonoBehaviour
{
    public static EnemyManager instance;
    public GameObject GameOverPanel;

    void Awake()
    {
        instance = this;
    }

    public void GameOverStart()
    {
        GameOverPanel.SetActive(true);
    }
}
