/*
 * Declares option sets: yes/no, camera capture size, and purchase kinds.
 */
using UnityEngine;

public enum AN_Bool {

	Yes,
	No

}


public enum AN_CameraCaptureType {
	Thumbnail,
	FullSizePhoto
}

public enum AN_InAppType{
	Consumable,
	NonConsumable,
	Subscription
}
