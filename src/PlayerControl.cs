/*
 * Steers the hero through its body's velocity, lays bomb copies, plays the taunt after tauntDelay
 * and sends MarGaya to the Score object.
 */
using System.Collections;
using UnityEngine;

public class PlayerControl:MonoBehaviour
{
	
public float moveSpeed = 5f;
public float jumpSpeed = 10f;
public float tauntDelay = 1f; // Wait before the taunt plays
public AudioClip taunt;
public GameObject bomb; // Prefab laid by LayB

public IEnumerator Taunt ()
{
	yield return new WaitForSeconds (tauntDelay);
	GetComponent<AudioSource> ().PlayOneShot (taunt);
}

private void  Jump ()
{
	Rigidbody2D body = GetComponent<Rigidbody2D> ();
	// Keeps x, so running carries on through a jump.
	body.velocity = new Vector2 (body.velocity.x, jumpSpeed);
}

private void  MoveRight ()
{
	Move (moveSpeed);
}

private void  MoveLeft ()
{
	Move (-moveSpeed);
}

private void  Move (float x)
{
	Rigidbody2D body = GetComponent<Rigidbody2D> ();
	// Only x changes, so a jump survives: Jump then MoveRight gives (5, 10).
	body.velocity = new Vector2 (x, body.velocity.y);
}

private void  LayB ()
{
	Instantiate (bomb, transform.position, transform.rotation);
}

private void  DieBitch ()
{
	GameObject.Find ("Score").SendMessage ("MarGaya");
}
	
}
