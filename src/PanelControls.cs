/*
 * Handles the pause and game-over panels, both hidden at start. Pausing freezes scaled time, and
 * every exit path restores timeScale to 1 before resuming or loading a scene, then notifies the
 * ads manager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PanelControls : MonoBehaviour
{
    public GameObject GameOverPanel;
    public GameObject PausePanel;
    // Start is called before the first frame update
    void Start()
    {
        GameOverPanel.SetActive(false);
        PausePanel.SetActive(false);
    }

    public void GamePaused()
    {
        PausePanel.SetActive(true);
        Time.timeScale = 0f;
        AdsManagerCustom.instance.onGamePaused();
    }

    public void Resume()
    {
        Time.timeScale = 1f;
        PausePanel.SetActive(false);

    }

    public void Restart()
    {
        // timeScale carries over across scene loads, so without this reset the reloaded scene
        // would start frozen.
        Time.timeScale = 1f;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        AdsManagerCustom.instance.GamePlayButton();
    }

    public void MainMenu()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene("MainMenu");
        AdsManagerCustom.instance.GamePlayButton();
    }

    public void Level5GameOver()
    {
        GameOverPanel.SetActive(false);
    }

}
