namespace Core
{
    /// <summary>
    /// Update layers, each with its own clock. _NumLayers is their count, and as a layer it means
    /// no layer.
    /// </summary>
    public enum UpdateLayer
    {
        _NumLayers,
    }
}
