/*
 * When an object on layer 20 enters this trigger, the game-over panel appears two seconds later.
 */
using System.Collections;
using UnityEngine;

public class GameOver : MonoBehaviour
{
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 20)
		{
			base.StartCoroutine(this.GameOverFunction());
		}
	}

	private IEnumerator GameOverFunction()
	{
		yield return new WaitForSeconds(2f);
		this.GameOverPanel.SetActive(true);
		yield break;
	}

	public GameObject GameOverPanel;
}
