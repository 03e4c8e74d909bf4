using System;
using UnityEngine;

public class EnemyController : MonoBehaviour
{
	// Token: 0x06000586 RID: 1414 RVA: 0x000081E0 File Offset: 0x000063E0
	private void Start()
	{
		this.anim = base.GetComponent<Animator>();
		this.player = GameObject.FindGameObjectWithTag("myPlayer");
	}

	// Token: 0x06000587 RID: 1415 RVA: 0x000362E4 File Offset: 0x000344E4
	private void Update()
	{
		// Fires only when activated, the PlayerHealth on this object is not dead, and nothing lies
		// between GunPos and the player. Linecast returning true means the line is blocked.
		if (this.isActivated && Time.time > this.nextFire && !base.GetComponent<PlayerHealth>().isDead && !Physics.Linecast(this.GunPos.position, this.player.transform.position))
		{
			// The next shot is scheduled first, so shots stay fireRate apart; 0.5 gives at most
			// two per second.
			this.nextFire = Time.time + this.fireRate;
			this.ShootPlayer();
		}
	}

	// Token: 0x06000588 RID: 1416 RVA: 0x00036360 File Offset: 0x00034560
	private void ShootPlayer()
	{
		base.transform.LookAt(this.player.transform);
		this.anim.Play("Shoot");
		GameObject obj = UnityEngine.Object.Instantiate<GameObject>(this.bullet, this.GunPos.transform.position, Quaternion.identity);
		// Each bullet is destroyed one second after spawning.
		UnityEngine.Object.Destroy(obj, 1f);
	}

	// Token: 0x0400136E RID: 4974
	private GameObject player;

	// Token: 0x0400136F RID: 4975
	private Animator anim;

	// Token: 0x04001370 RID: 4976
	public GameObject bullet;

	// Token: 0x04001371 RID: 4977
	public float fireRate = 0.5f;

	// Token: 0x04001372 RID: 4978
	public bool isActivated;

	// Token: 0x04001373 RID: 4979
	private float nextFire;

	// Token: 0x04001374 RID: 4980
	[SerializeField]
	private Transform GunPos;
}
