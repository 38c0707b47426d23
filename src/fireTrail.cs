/*
 * Manually advances this particle system and its children every physics step.
 */
using UnityEngine;


public class fireTrail : MonoBehaviour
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
