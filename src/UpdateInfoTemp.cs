/*
 * Holds two string fields, toVer and disLength, with no behaviour.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

internal class UpdateInfoTemp
{
    public string toVer;
    public string disLength;
}
