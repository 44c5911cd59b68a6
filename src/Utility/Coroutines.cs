/*
 * Iterators meant to run as coroutines, where each yield return null waits one frame. Each one
 * creates a Timer for the given length and layer, and polls Done every frame. Destroy runs only
 * once the loop has ended, so a coroutine that is stopped early never reaches it.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Core.Utility
{
    public static class Coroutines
    {
        public static IEnumerator DoActionForTime( float actionTime, Action< float > action, UpdateLayer layer = UpdateLayer._NumLayers )
        {
            Debug.Assert( actionTime > 0.0f, "actionTime is negative or 0." );

            Timer timer = new Timer( actionTime, layer );

            while( !timer.Done )
            {
                // Called at most once per frame while the timer is not done, so the last call
                // happens before Done is seen.
                action( timer.Percent );

                yield return null;
            }

            timer.Destroy();
        }

        public static IEnumerator WaitForTime( float waitTime, UpdateLayer layer = UpdateLayer._NumLayers )
        {
            Debug.Assert( waitTime > 0.0f, "waitTime is negative or 0." );

            Timer timer = new Timer( waitTime, layer );

            while( !timer.Done )
            {
                yield return null;
            }

            timer.Destroy();
        }
    }
}
