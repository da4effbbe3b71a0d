/*
 * Serializable enum of three values, left, right and play, numbered 0 to 2.
 */
using System;
[Serializable]
public enum keys
{
    left,
    right,
    play
}
