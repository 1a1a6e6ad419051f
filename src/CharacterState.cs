using UnityEngine;

/// <summary>
/// States a character can be in; add new states at the end so stored numeric values keep their
/// meaning.
/// </summary>
public enum CharacterState // your custom character states
{
	Normal,
	Jumping,
	Falling,
	Landing,
	Dying
}
