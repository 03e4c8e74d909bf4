/*
 * Once activated, turns toward the tagged player and fires a short-lived bullet every fireRate
 * seconds while nothing blocks the line from the gun.
 */
using System;
using UnityEngine;

public class EnemyController : MonoBehaviour
{
	private void Start()
	{
		this.anim = base.GetComponent<Animator>();
		this.player = GameObject.FindGameObjectWithTag("myPlayer");
	}

	private void Update()
	{
		if (this.isActivated && Time.time > this.nextFire && !base.GetComponent<PlayerHealth>().isDead && !Physics.Linecast(this.GunPos.position, this.player.transform.position))
		{
			// With fireRate 0.5, a shot at time 3 blocks the next until after 3.5.
			this.nextFire = Time.time + this.fireRate;
			this.ShootPlayer();
		}
	}

	private void ShootPlayer()
	{
		base.transform.LookAt(this.player.transform);
		this.anim.Play("Shoot");
		// Each bullet spawns unrotated and is destroyed one second later.
		Destroy(Instantiate(this.bullet, this.GunPos.position, Quaternion.identity), 1f);
	}

	private GameObject player;

	private Animator anim;

	public GameObject bullet;

	public float fireRate = 0.5f;

	public bool isActivated;

	private float nextFire;

	[SerializeField]
	private Transform GunPos;
}
