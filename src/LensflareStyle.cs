/*
 * Serializable enum of three lens flare styles, valued 0 to 2; Ghosting is the default.
 */
using System;
[Serializable]
public enum LensflareStyle
{
    Ghosting,
    Hollywood,
    Combined
}
