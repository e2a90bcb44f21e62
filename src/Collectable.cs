/*
 * A falling object with no behaviour of its own, which Level spawns for collectable notes and
 * OnCollision tells apart by exact type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
namespace Hardcore_Sinkopation
{
    public class Collectable:FallingObject
    {
        public Collectable(ContentManager content) : base(content) { }

        public Collectable(ContentManager content, string path)
            : base(content, path)
        {
            
        }
        
    }
}
