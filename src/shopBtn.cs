/*
 * Serializable enum naming four shop buttons, Engine through Feul, valued 0 to 3.
 */
using System;
[Serializable]
public enum shopBtn
{
    Engine,
    Suspension,
    Tyers,
    Feul
}
