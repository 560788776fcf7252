/*
 * A gun component whose only member is the public Zooming flag.
 */
using UnityEngine;

public class Gun : MonoBehaviour {

	public bool Zooming;
}
