/*
 * Empty component whose Start and Update methods perform no work at all.
 */
using UnityEngine;

public class LC_Next : MonoBehaviour {
	void Start () {
	}
	void Update () {
	}
}
