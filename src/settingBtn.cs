/*
 * Serializable enum naming three setting buttons, sound, music and ads, numbered 0 to 2.
 */
using System;
[Serializable]
public enum settingBtn
{
    sound,
    music,
    ads
}
