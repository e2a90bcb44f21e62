/*
 * A plain GameObject used as the health bar, whose width the game sets directly through
 * BoundingBox.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Hardcore_Sinkopation
{
    public class HealthBar:GameObject
    {
        public HealthBar(ContentManager content) : base(content) { }

        public HealthBar(ContentManager content, string path)
            : base(content, path)
        {
            
        }
    }
}
