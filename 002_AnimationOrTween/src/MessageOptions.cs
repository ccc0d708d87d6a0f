/*
 * Serializable set of lists describing message-based calls: method names and the argument type for
 * each entry, with argument values kept in separate typed lists.
 */
using UnityEngine;
using System.Collections.Generic;

/// Stores the method names and argument values for message based calls.

[System.Serializable]
public class MessageOptions
{
	public enum ValueType
	{
		kString,
		kInt,
		kFloat,
		kObject,
		kVector2,
		kVector3,
	};

	public List<string> stringVals = new List<string>();
	public List<ValueType> valueOrder = new List<ValueType>();
	public List<Object> targetVals = new List<Object>();
	public List<string> methodNameOrder = new List<string>();
	public List<float> floatVals = new List<float>();
	public List<Vector2> vector2Vals = new List<Vector2>();
	public List<Vector3> vector3Vals = new List<Vector3>();
}
