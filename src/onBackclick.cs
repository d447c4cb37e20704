using UnityEngine;


public class onBackclick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

/// <summary>
/// NGUI sends OnClick here when this object is clicked.
/// </summary>
void OnClick(){


	}

}
