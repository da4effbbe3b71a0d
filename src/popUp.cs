/*
 * Serializable enum naming three pop-up kinds, with GameOver first at 0.
 */
using System;
[Serializable]
public enum popUp
{
    GameOver,
    LevelComplete,
    Pouse
}
