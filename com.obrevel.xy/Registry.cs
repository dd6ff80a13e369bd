/*
 * Defines two contracts: a read-only singleton flag, and a method returning a Type.
 */
using UnityEngine;
using System;

interface ISingletonMonoBehaviour
{
	bool isSingletonObject { get; }
}

public interface IRegisteredComponent
{
	Type GetRegisteredComponentBaseClassType();
}
