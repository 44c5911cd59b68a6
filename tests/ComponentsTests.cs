/*
 * Checks the Components helpers: creating a component with an optional name and parent, detecting
 * more than one instance of a type, and Instantiate in play mode and in edit mode.
 */
using Core.Collision;
using Core.Utility;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ComponentsTests
    {
        /// <summary>
        /// A type used only by one test, so its instance count starts at zero.
        /// </summary>
        private class Lone : MonoBehaviour
        {
        }

        [Fact]
        public void CreateComponentNamesAndParentsItsObject()
        {
            Transform parent = new GameObject( "parent" ).transform;

            Assert.NotNull( Components.CreateComponent<Position2D>() );
            Assert.Equal( "named", Components.CreateComponent<Position2D>( "named" ).name );
            Assert.Same( parent, Components.CreateComponent<Position2D>( parent ).transform.parent );
            Position2D both = Components.CreateComponent<Position2D>( "child", parent );
            Assert.Equal( "child", both.name );
            Assert.Same( parent, both.transform.parent );
        }

        [Fact]
        public void ShowErrorOnMultipleInstancesLogsOnlyWhenThereIsMoreThanOne()
        {
            // With no instance at all, IsOnlyInstance is false, because it needs exactly one.
            Assert.False( Components.IsOnlyInstance<Lone>() );

            Lone first = Components.CreateComponent<Lone>();
            Assert.True( Components.IsOnlyInstance<Lone>() );
            Assert.Empty( Printed.By( () => Components.ShowErrorOnMultipleInstances( first ) ) );

            Components.CreateComponent<Lone>();
            Assert.False( Components.IsOnlyInstance<Lone>() );
            // The error names the type and is printed only once a second instance exists.
            Assert.Contains( "Only one instance of Lone is allowed", Printed.By( () => Components.ShowErrorOnMultipleInstances( first ) ) );
        }

        [Fact]
        public void InstantiateCopiesInPlayModeAndGoesThroughEditorBindingsInEditMode()
        {
            RectCollider original = new GameObject( "block" ).AddComponent<RectCollider>();
            original.Width = 2.0f;
            original.Position = new Vector2( 3.0f, 4.0f );

            // In play mode the copy gets the "(Clone)" suffix and keeps Width and Position.
            RectCollider copy = Components.Instantiate<RectCollider>( original );
            Assert.NotSame( original, copy );
            Assert.Equal( "block(Clone)", copy.name );
            Assert.Equal( 2.0f, copy.Width );
            Assert.Equal( 4.0f, copy.Position.y );

            // In edit mode the instance keeps the plain name. The finally block restores play mode
            // so that later tests run in it.
            Application.isPlaying = false;
            try
            {
                RectCollider instance = Components.Instantiate<RectCollider>( original );
                Assert.Equal( "block", instance.name );
                Assert.Equal( 2.0f, instance.Width );
            }
            finally
            {
                Application.isPlaying = true;
            }
        }
    }
}
