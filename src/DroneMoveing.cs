/*
 * Holds the drone camera, the default camera and GUI assets that Drone reads to cast its ray and
 * to switch views.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

[Serializable]
public class DroneMoveing : MonoBehaviour {

    public GameObject gamePlayCamObj;
    public Camera gamePlayCam;
    public GameObject defaultCam;
    public Transform droneExplosion;
	public GUIText guitext;
    public bool isDrop = false;
    private Texture dropDoneBtn;
    public GUISkin guiSkin;

    public void Start () 
{
        // Resources.Load returns null if no "droneBtn" texture exists, which leaves dropDoneBtn
        // null.
        dropDoneBtn = Resources.Load("droneBtn", typeof(Texture)) as Texture;     
    }

    public void OnGUI () {
    }
	public void Main () {
	}
}
