/*
 * Steps the weapon choice through Normal, Missile, Shield with the Right button and back with
 * Left, stopping at either end. Each step shows the matching mode object, updates the power-up
 * label, and writes the mode to both the PlayerPrefs key "WeaponMode" and the static weaponMode.
 */
using UnityEngine;

public class WeaponSelection : MonoBehaviour {
	public	GameObject	NormalMode;
	public	GameObject	MissileMode;
	public	GameObject	ShieldMode;
	private UILabel		powerUpsInfo;
	
	/// <summary>
	/// Static, so other scripts can read the selection without this component; Start resets it to
	/// "NormalMode".
	/// </summary>
	public	static	string	weaponMode;
	
	// Use this for initialization
	void Start () {

		powerUpsInfo	= GameObject.Find("PowerUpsInfo").GetComponent<UILabel>();

		PlayerPrefs.SetString("WeaponMode", "NormalMode");
		weaponMode	=	"NormalMode";
		powerUpsInfo.text	=	"Unlimited";
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}

	void OnClick(){
		
		if(name == "Left")
		{
			// The mode object that is currently active is the only record of the position in the
			// cycle.
			if(NormalMode.activeInHierarchy)
			return;
			
			else if(MissileMode.activeInHierarchy){
				PlayerPrefs.SetString("WeaponMode", "NormalMode");
				weaponMode	=	"NormalMode";
				NormalMode.SetActive(true);
				powerUpsInfo.text	=	"Unlimited";
				MissileMode.SetActive(false);
			}
			
			else if(ShieldMode.activeInHierarchy){
				PlayerPrefs.SetString("WeaponMode", "MissileMode");
				weaponMode	=	"MissileMode";
				powerUpsInfo.text	=	"X 3";
				MissileMode.SetActive(true);
				ShieldMode.SetActive(false);
			}
		}
		
		
		else if(name == "Right")
		{
			print("Right Image");
			if(NormalMode.activeInHierarchy){
				PlayerPrefs.SetString("WeaponMode", "MissileMode");
				weaponMode	=	"MissileMode";
				powerUpsInfo.text	=	"X 3";
				MissileMode.SetActive(true);
				NormalMode.SetActive(false);
			}
		
			else if(MissileMode.activeInHierarchy){
				PlayerPrefs.SetString("WeaponMode", "ShieldMode");
				weaponMode	=	"ShieldMode";
				powerUpsInfo.text	=	"X 1";
				MissileMode.SetActive(false);
				ShieldMode.SetActive(true);
			}
			
			else if(ShieldMode.activeInHierarchy)
			return;
			
		}
		
	}
}
