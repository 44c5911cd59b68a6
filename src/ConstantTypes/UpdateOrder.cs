/*
 * Holds one integer slot for each updating system, arranged in bands that leave gaps between them.
 * Every value is set once in the internal constructor and read through getters with private
 * setters, so the order cannot change after construction. Within a band, each entry is the
 * previous entry plus 1, so the relative order is encoded by the sequence of assignments rather
 * than by literal numbers.
 */
using System;
using Core.ConstantTypes;

namespace Core.ConstantTypes
{
    public class UpdateOrder
    {
        #region World
        /// <summary>
        /// Each property below reads its backing field. Only the constructor writes them, through
        /// the private setters.
        /// </summary>
        int world;
        public int World { get { return world; } private set { world = value; } }
        int cameraManager;
        public int CameraManager { get { return cameraManager; } private set { cameraManager = value; } }
        int hudManager;
        public int HUDManager { get { return hudManager; } private set { hudManager = value; } }
        int dynamicObjects;
        public int DynamicObjects { get { return dynamicObjects; } private set { dynamicObjects = value; } }
        int signShower;
        public int SignShower { get { return signShower; } private set { signShower = value; } }
        #endregion

        #region Cameras
          int hudCamera;
          public int HUDCamera { get { return hudCamera; } private set { hudCamera = value; } }
          int postProcessCamera;
          public int PostProcessCamera { get { return postProcessCamera; } private set { postProcessCamera = value; } }
          int worldCamera;
          public int WorldCamera { get { return worldCamera; } private set { worldCamera = value; } }
          int playerCamera;
          public int PlayerCamera { get { return playerCamera; } private set { playerCamera = value; } }
          int lightCamera;
          public int LightCamera { get { return lightCamera; } private set { lightCamera = value; } }
        #endregion

        #region Characters
          int character;
          public int Character { get { return character; } private set { character = value; } }
          int player;
          public int Player { get { return player; } private set { player = value; } }
          int edgeScroll;
          public int EdgeScroll { get { return edgeScroll; } private set { edgeScroll = value; } }
          int enemy;
          public int Enemy { get { return enemy; } private set { enemy = value; } }
          int jenny;
          public int Jenny { get { return jenny; } private set { jenny = value; } }
          int turnip;
          public int Turnip { get { return turnip; } private set { turnip = value; } }
          int ghost;
          public int Ghost { get { return ghost; } private set { ghost = value; } }
          int picerate;
          public int Picerate { get { return picerate; } private set { picerate = value; } }
          int petalSlug;
          public int PetalSlug { get { return petalSlug; } private set { petalSlug = value; } }
          int cactus;
          public int Cactus { get { return cactus; } private set { cactus = value; } }
          int flopFlop;
          public int FlopFlop { get { return flopFlop; } private set { flopFlop = value; } }
          int projectile;
          public int Projectile { get { return projectile; } private set { projectile = value; } }
        #endregion

        #region Objects
          int block;
          public int Block { get { return block; } private set { block = value; } }
          int trigger;
          public int Trigger { get { return trigger; } private set { trigger = value; } }
          int triggerGroup;
          public int TriggerGroup { get { return triggerGroup; } private set { triggerGroup = value; } }
          int stair;
          public int Stair { get { return stair; } private set { stair = value; } }
          int teleportTarget;
          public int TeleportTarget { get { return teleportTarget; } private set { teleportTarget = value; } }
          int bomb;
          public int Bomb { get { return bomb; } private set { bomb = value; } }
          int chest;
          public int Chest { get { return chest; } private set { chest = value; } }
          int sign;
          public int Sign { get { return sign; } private set { sign = value; } }
        #endregion

        int lightSource;
        public int LightSource { get { return lightSource; } private set { lightSource = value; } }
        int lightMap;
        public int LightMap { get { return lightMap; } private set { lightMap = value; } }
        int sparks;
        public int Sparks { get { return sparks; } private set { sparks = value; } }

        /// <summary>
        /// Internal, so only code in this assembly can create an instance.
        /// </summary>
        internal UpdateOrder()
        {
            //huge negative so it updates first
            this.World = Int32.MinValue;

            // Character band: Player 10, EdgeScroll 11, Enemy 12, and so on up to FlopFlop 19.
            // Inserting an entry in the middle shifts every later entry up by one.
            this.Player = 10;
            this.EdgeScroll = this.Player + 1;
            this.Enemy = this.EdgeScroll + 1;
            this.Jenny = this.Enemy + 1;
            this.Turnip = this.Jenny + 1;
            this.Ghost = this.Turnip + 1;
            this.Picerate = this.Ghost + 1;
            this.PetalSlug = this.Picerate + 1;
            this.Cactus = this.PetalSlug + 1;
            this.FlopFlop = this.Cactus + 1;
            // Set alone at 100, after the character band that ends at 19.
            this.Character = 100;

            // Object band: Block 1000, TriggerGroup 1001, Trigger 1002, Stair 1003, TeleportTarget
            // 1004, Bomb 1005, Chest 1006, Sign 1007.
            this.Block = 1000;
            this.TriggerGroup = this.Block + 1;
            this.Trigger = this.TriggerGroup + 1;
            this.Stair = this.Trigger + 1;
            this.TeleportTarget = this.Stair + 1;
            this.Bomb = this.TeleportTarget + 1;
            this.Chest = this.Bomb + 1;
            this.Sign = this.Chest + 1;

            // A single value at 2000, between the object band and the camera band.
            this.Projectile = 2000;

            // Camera and manager band: WorldCamera 10000, LightCamera 10001, PlayerCamera 10002,
            // PostProcessCamera 10003, HUDCamera 10004, HUDManager 10005, DynamicObjects 10006,
            // SignShower 10007.
            this.WorldCamera = 10000;
            this.LightCamera = this.WorldCamera + 1;
            this.PlayerCamera = this.LightCamera + 1;
            this.PostProcessCamera = this.PlayerCamera + 1;
            this.HUDCamera = this.PostProcessCamera + 1;
            this.HUDManager = this.HUDCamera + 1;
            this.DynamicObjects = this.HUDManager + 1;
            this.SignShower = this.DynamicObjects + 1;

            // Adding 10 leaves 10008 to 10016 free. This gives LightSource 10017, LightMap 10018
            // and Sparks 10019.
            this.LightSource = this.SignShower + 10;
            this.LightMap = this.LightSource + 1;
            this.Sparks = this.LightMap + 1;
        }
    }
}
