namespace Core.Utility
{
    /// <summary>
    /// Editor calls that the game's code makes in edit mode.
    /// </summary>
    public static class EditorBindings
    {
        public static UnityEngine.Object InstantiatePrefab( UnityEngine.Object prefab )
        {
            return UnityEditor.PrefabUtility.InstantiatePrefab( prefab );
        }
    }
}
