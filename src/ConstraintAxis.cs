using System;
using Boo.Lang.Runtime;

[System.Serializable]
public enum ConstraintAxis
{
	X = 0,

	Y = 1,

	Z = 2,
}
