/*
 * Serializable enum of two tweak modes, where Simple is 0 and so the default.
 */
using System;
[Serializable]
public enum TweakMode
{
    Simple,
    Advanced
}
