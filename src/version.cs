/*
 * On start, stores the device's current network reachability as text in web.
 */
using UnityEngine;

[System.Serializable]
public class version : MonoBehaviour {
public string web;
public string message;
public void Start () {
web = "" + Application.internetReachability;
	}
}
