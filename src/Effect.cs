using UnityEngine;

// The base of what goes in a StatusEffect's Effects list.
public abstract class Effect : MonoBehaviour {
}
