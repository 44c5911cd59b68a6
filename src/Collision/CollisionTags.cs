using System;

namespace Core.Collision
{
    /// <summary>
    /// Bit masks of the single CollisionGroups, each 1 shifted by its group's number.
    /// </summary>
    [Flags]
    public enum CollisionTags
    {
        Player = 1 << 0,
        Enemy = 1 << 1,
        Wall = 1 << 2,
        PushBlock = 1 << 3,
        IceBlock = 1 << 4,
        LockedDoor = 1 << 5,
        Crystal = 1 << 6,
        Torch = 1 << 7,
        Solid = 1 << 8,
        TeleportTarget = 1 << 9,
        Bomb = 1 << 10,
        BombWall = 1 << 11,
        Reserver = 1 << 12,
        Door = 1 << 13,
        Stair = 1 << 14,
        FireBasin = 1 << 15,
        Sand = 1 << 16,
        EnemyOnlyReserver = 1 << 17,
    }
}
