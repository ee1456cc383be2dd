using UnityEngine;

/// <summary>
/// On the bullet and the bomb: an enemy touched dies with it and the score rises by 100.
/// </summary>
public class KillEnemy : MonoBehaviour
{
	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Enemy")
		{
			GameObject.Find("Score").GetComponent<Score>().score += 100;
			Destroy(col.gameObject);
			Destroy(gameObject);
		}
	}
}
