namespace Core.Collision
{
    /// <summary>
    /// Axis-aligned rect given by its top-left corner, with y growing downward.
    /// </summary>
    public struct Rectangle
    {
        public float X;

        public float Y;

        public float Width;

        public float Height;

        public Rectangle( float x, float y, float width, float height )
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public float Right
        {
            get { return X + Width; }
        }

        public float Bottom
        {
            get { return Y + Height; }
        }

        /// <summary>
        /// Rects that only touch at their edges do not overlap.
        /// </summary>
        public bool Overlaps( Rectangle other )
        {
            return X < other.Right && other.X < Right && Y < other.Bottom && other.Y < Bottom;
        }
    }
}
