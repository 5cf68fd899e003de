/*
 * Byte bit flags where GameAndActor combines the Game and Actor bits into 0x3.
 */
using System;


[Flags]
public enum PropertyTypeFlag : byte
{
    None = 0x0,
    Game = 0x1,
    Actor = 0x2,
    GameAndActor = Game | Actor,
}
