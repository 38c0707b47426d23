/*
 * Steps this particle system and its children forward during each FixedUpdate.
 */
using UnityEngine;


public class snowFlakes : MonoBehaviour
{	
	private ParticleSystem particles;	
	
	void Start()
	{
		particles = GetComponent<ParticleSystem>();
	}
	
	void FixedUpdate()
	{
		particles.Simulate( Time.deltaTime, true, false );
	}
}
