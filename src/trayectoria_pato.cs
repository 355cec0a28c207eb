/*
 * Has no behaviour of its own: both Start and Update have empty bodies.
 */
using UnityEngine;

public class trayectoria_pato : MonoBehaviour {

	void Start () {

	}

	void Update () {

	}
}
