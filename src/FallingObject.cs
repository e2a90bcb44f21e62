/*
 * Base for objects that fall straight down the screen. Update adds speed times elapsed seconds to
 * Position, so speed is in pixels per second. Speed starts at zero, so a new object stays put
 * until it is given one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Hardcore_Sinkopation
{
    public abstract class FallingObject:GameObject
    {
        protected float speed;

        public FallingObject(ContentManager content)
            : base(content)
        {
            speed = 0.0f;
        }

        public FallingObject(ContentManager content, string path) : 
            base(content, path)
        {
            speed = 0.0f;
        }

        public int Track { get; set; }
        
        public float Speed
        {
            get { return speed; }
            set { speed = value; }
        }

		public override void Update(GameTime gameTime)
		{
			// At speed 200 and a 1/60 s frame this is about 3.33 pixels, and the Position setter
			// moves the bounding box and frame along with it.
			float timeDelta = (float)gameTime.ElapsedGameTime.TotalSeconds * speed;
            Position       += new Vector2(0, timeDelta);
		}
        
	}
}
