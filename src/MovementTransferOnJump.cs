using UnityEngine;

[System.Serializable]
public enum MovementTransferOnJump {
    None = 0,
    	// The character will not inherit any platform velocity
    InitTransfer = 1,
    	// Method 1: The character will take the velocity of the platform 
    	// when jumping, but will then behave as if on normal ground.
    PermaTransfer= 2,
    	// Method 2: The character will constantly have its velocity changed
    	// by that of the patform, even after jumping.
    PermaLocked = 3,
    	// Method 3: The character is locked to the velocity of the platform 
    	// as if TheCharacter was a child object of that platform
}
