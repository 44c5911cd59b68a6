namespace Core.Collision
{
    /// <summary>
    /// Values below 32 are single groups, each the bit number of its CollisionTags value. Values
    /// of 32 or more name combined sets of groups.
    /// </summary>
    public enum CollisionGroups
    {
        Player = 0,
        Enemy = 1,
        Wall = 2,
        PushBlock = 3,
        IceBlock = 4,
        LockedDoor = 5,
        Crystal = 6,
        Torch = 7,
        Solid = 8,
        TeleportTarget = 9,
        Bomb = 10,
        BombWall = 11,
        Reserver = 12,
        Door = 13,
        Stair = 14,
        FireBasin = 15,
        Sand = 16,
        EnemyOnlyReserver = 17,

        zCharacters = 32,
        zSolidObjects,
        zSolidForEnemyAndBlocks,
    }
}
