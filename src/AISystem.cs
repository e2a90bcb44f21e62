/*
 * Holds the Player and GameObject passed at construction and exposes both read-only; nothing here
 * changes either reference afterward.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Hardcore_Sinkopation
{
    public class AISystem
    {
        private GameObject handle;
        private Player player;
        /// <summary>
        /// Neither argument is checked for null.
        /// </summary>
        public AISystem(Player player, GameObject handle)
        {
            this.player = player;
            this.handle = handle;
        }

        public GameObject Handle
        {
            get { return handle; }
        }

        public Player Player
        {
            get { return player; }
        }
    }
}
