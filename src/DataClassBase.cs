/*
 * ScriptableObject base carrying only a serialized integer DATA_VERSION.
 */
using UnityEngine;

public class DataClassBase : ScriptableObject {
	public int DATA_VERSION;
}
