/*
 * Flickers the attached Light each frame from two sine waves over time, offset by the object's
 * position.
 */
using UnityEngine;

public class LightFlicker : MonoBehaviour
{
	// Update is called once per frame
	void Update ()
	{
		// Each sine spans -1..1, so the sum spans -2..2; scaling and shifting map it to 0..1,
		// giving intensity 1.5 to 1.85.
		float perlinNoise = Mathf.Sin(transform.position.x + 15.58213f * Time.time) + 
							Mathf.Sin(transform.position.y + 6.4624f * Time.time);
		perlinNoise *= 0.25f;
		perlinNoise += 0.5f;
		GetComponent<Light>().intensity = 1.5f + 0.35f * perlinNoise;
	}
}
