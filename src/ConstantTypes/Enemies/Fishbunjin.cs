/*
 * An enemy asset type that adds nothing to the Enemy values.
 */
using UnityEngine;
using Core.ConstantTypes;

namespace Core.ConstantTypes.Enemies
{
    public class Fishbunjin : Enemy
    {
    }
}
