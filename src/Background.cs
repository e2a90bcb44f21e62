using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hardcore_Sinkopation
{
    /// <summary>
    /// One scrolling background tile. Only y moves; x is fixed.
    /// </summary>
    public class Background
    {
        public Texture2D texture;
        public int y;
        public Background(string filename)
        {
            texture = TextureManager.GetInstance().Load(filename);
            y = 0;
        }
        
        /// <summary>
        /// Makes a new tile that shares the texture, so looping tiles can be on screen more than
        /// once with separate y values.
        /// </summary>
        public Background(Background bg)
        {
            texture = bg.texture;
            y = 0;
        }

        public Rectangle Position
        {
            get
            {
                // COLUMNSTART is the left edge of the lane area, the same offset the player and
                // overlay use.
                return new Rectangle(Level.COLUMNSTART, y, texture.Width, texture.Height);
            }
        }
    }
}
