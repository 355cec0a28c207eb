/*
 * A pickup box that fades out and removes itself over time unless it is shot first; a hit by a
 * "bala" object grants ammo or time to the player's Mira, depending on this box's tag, then swaps
 * the box for a short-lived explosion.
 */
using UnityEngine;

public class Salvavidas : MonoBehaviour 
{
	public AudioClip sonido_tiempo;
	public AudioClip sonido_bala;
	public GameObject explosion;
	int count=0;
	private int n=0;
	
	private bool opacy=false;	
	private float k=100;
	
	public float volumen=1;
	void Start () 
	{
		gameObject.GetComponent<Renderer>().material.shader=Shader.Find("Transparent/Diffuse");
	}
	
	void Update ()
	{
		if(count<50)
		{
			if(opacy==true)
			{
				k--;
				gameObject.GetComponent<Renderer>().material.color= new Color(1, 1, 1, k/100);
			}
			
			count++;
		}
		else
		{
			n++;
			// Each step of n is one 51-frame cycle; fading starts at the fifth, k drops by 50 per
			// cycle, and it reaches 0 as the seventh calls Destroy.
			if(n>4)
			{
				
				if(n>6)
				{
					Destroy(gameObject,0.2F);
				}
				opacy=true;
			}
			count=0;
		}
	}
	
	void OnCollisionEnter(Collision colision)
	{
		if(tag.Equals("caja_bala") && colision.gameObject.tag.Equals("bala"))
		{
			Mira mira = GameObject.FindGameObjectWithTag("jugador").GetComponent<Mira>() ;
			mira.SendMessage("IncrementarBalas");
			GameObject exp=Instantiate(explosion,transform.position, transform.rotation);
			Destroy(gameObject);
			Destroy(exp,0.9f);
		}
		if(tag.Equals("caja_tiempo") && colision.gameObject.tag.Equals("bala"))
		{
			Mira mira = GameObject.FindGameObjectWithTag("jugador").GetComponent<Mira>() ;
			mira.SendMessage("IncrementarTiempo");
			GameObject exp=Instantiate(explosion,transform.position, transform.rotation);
			Destroy(gameObject);
			Destroy(exp,0.9f);
		}
	}
}
