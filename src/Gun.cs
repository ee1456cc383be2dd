/*
 * Fires a copy of the bullet prefab at the gun's position, moving right with velocity (speed, 0).
 */
using UnityEngine;

public class Gun : MonoBehaviour
{
	public GameObject bullet; // Prefab fired by Shoot

	public float speed = 20f;

	public virtual void Shoot()
	{
		GameObject b = (GameObject)Instantiate(bullet, transform.position, transform.rotation);
		b.GetComponent<Rigidbody2D>().velocity = new Vector2(speed, 0f);
	}
}
