using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Hardcore_Sinkopation;
namespace Hardcore_Sinkopation
{
    /// <summary>
    /// Invisible hit line at the bottom edge of the play area; items touching it fire their XML
    /// actions.
    /// </summary>
    public class FretBar:GameObject
    {
        public FretBar(GraphicsDeviceManager graphics)
        {
            // Placed at the back buffer height, 800 with the game's settings, so its top edge lies
            // on the bottom of the screen.
            Position          = new Vector2(Level.COLUMNSTART, graphics.PreferredBackBufferHeight);
            // 600 wide from x 340 spans the six 100-pixel columns, which is COLUMNSTART to
            // COLUMNEND.
            BoundingBox = new Rectangle((int)Position.X,(int)Position.Y,600,10);
        }
    }
}
