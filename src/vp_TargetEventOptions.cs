using UnityEngine;

// contains the flag bit values to use when sending member functions to an object,
// to specify how they should be handled.
public enum vp_TargetEventOptions
{
    DontRequireReceiver = 1 << 0,	// equals 1, for readability
    RequireReceiver = 1 << 1,	// equals 2, for readability
    IncludeInactive = 1 << 2		// equals 4, for readability
}
