/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class DeathpIt_Localnotifiction : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
