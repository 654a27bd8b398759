using UnityEngine;

public class InAppPurchaseManager : MonoBehaviour {

	// The six rubies packs, in the order of PackLogic's pack labels.
	public static string[] allSkus = {
		"rubies_pack_1",
		"rubies_pack_2",
		"rubies_pack_3",
		"rubies_pack_4",
		"rubies_pack_5",
		"rubies_pack_6"
	};
}
