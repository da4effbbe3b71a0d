/*
 * Serializable enum of three sun shafts resolution levels, with Low first at 0.
 */
using System;
[Serializable]
public enum SunShaftsResolution
{
    Low,
    Normal,
    High
}
