/*
 * Part of GunShop_Tween: the public button objects and five public bool flags.
 */
using UnityEngine;

public partial class GunShop_Tween : MonoBehaviour {

	public GameObject Btn_Store;
	public GameObject Btn_SGun;
	public GameObject Btn_AGun;

	public GameObject Btn_M_S;
	public bool Is_SniperBtn_M,Is_AssultBtn_M,Is_SGunBtn,Is_AGunBtn,Is_Menu;
}
