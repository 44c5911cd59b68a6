namespace Core
{
    /// <summary>
    /// The four facing directions.
    /// </summary>
    public enum Direction
    {
        Right,
        Up,
        Left,
        Down,
    }
}
