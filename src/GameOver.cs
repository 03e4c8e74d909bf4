using System.Collections;
using UnityEngine;

public class GameOver : MonoBehaviour
{
	// Token: 0x06000589 RID: 1417 RVA: 0x000083EA File Offset: 0x000065EA
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 20)
		{
			// Each entry by an object on layer 20 starts its own two-second countdown to showing
			// the panel.
			base.StartCoroutine(this.GameOverFunction());
		}
	}

	// Token: 0x0600058A RID: 1418 RVA: 0x0000841F File Offset: 0x0000661F
	private IEnumerator GameOverFunction()
	{
		yield return new WaitForSeconds(2f);
		this.GameOverPanel.SetActive(true);
		yield break;
	}

	// Token: 0x04001375 RID: 4981
	public GameObject GameOverPanel;
}
