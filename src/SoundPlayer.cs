using UnityEngine;

public class SoundPlayer : MonoBehaviour {
	public AudioClip[] clickSound = new AudioClip[5];
    
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Unknown names fall to default and play nothing, and "Nfire" and "Mountain" are matched but
	/// stay silent. Each sound plays once through the main camera's AudioSource.
	/// </summary>
	public void PlaySoundType (string soundName) {
		switch (soundName) {
			case "Click":
				// Play audio from the camera center
				Camera.main.audio.PlayOneShot (clickSound[0]);
				break;
			case "Nfire":
				break;
			case "Mfire":
				Camera.main.audio.PlayOneShot (clickSound[3]);
				break;
			case "Desert":
				Camera.main.audio.PlayOneShot (clickSound[1]);
				break;
			case "Mountain":
				break;
			case "Destroy":
				Camera.main.audio.PlayOneShot (clickSound[2]);
				break;
			case "Victory":
				Camera.main.audio.PlayOneShot (clickSound[4]);
				break;
			default:
				break;
		}
	}
	
	
}
