/*
 * Defines a FallingObject subtype with no behavior of its own; both constructors hand the content
 * manager, and optionally a texture path, to the base.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Content;


using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Input;

using Microsoft.Xna.Framework.Media;


namespace Hardcore_Sinkopation
{
    public class Obstacle : FallingObject
    {
        public Obstacle(ContentManager content)
            : base(content)
        {

        }
        public Obstacle(ContentManager content, string path)
            : base(content, path)
        {

        }
    }
}
