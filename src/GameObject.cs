/*
 * Shared base for every drawn entity, holding a position, a texture, a bounding box for collisions
 * and an animation frame that Draw uses as the target rectangle. Load gets the texture through the
 * TextureManager singleton and sizes both rectangles to it. The Position setter keeps both
 * rectangle corners on the position, so collision and drawing follow movement. OptionalElements
 * carries a note's name/value pairs, which the game turns into screen effects on contact.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
namespace Hardcore_Sinkopation
{
    public abstract class GameObject
    {
        private Dictionary<string, string> optionalElements = new Dictionary<string, string>();
        private float delay;
		protected Vector2 position;
		public float NoteAudioDelay {
			get { return delay; }
			set { delay = value; }
		}
		protected Texture2D texture;
		protected Rectangle boundingBox;
		protected Rectangle animFrame;
        private ContentManager content;

        public GameObject()
        {
            this.position = Vector2.Zero;
            this.delay = 0;
        }
        public GameObject(ContentManager content)
        {
            this.content = content;
            this.position = Vector2.Zero;
        }
        public GameObject(ContentManager content, string path)
        {
            this.content = content;
            // Position is still zero here, so both rectangles sit at the origin until Position is
            // set.
            Load(path);
        }

        public Dictionary<string, string> OptionalElements
        {
            get
            {
                return optionalElements;
            }
            
            set
            {
                optionalElements = value;
            }
        }

        public Vector2 Position
        {
            get { return position; }
            set {
                position = value;
                // Casting truncates toward zero, so x 12.9 puts the box at 12, and width and
                // height are left as they were.
                boundingBox.X = (int)value.X;
                boundingBox.Y = (int)value.Y;
                animFrame.X = (int)value.X;
                animFrame.Y = (int)value.Y;
            }
        }

        public Texture2D Texture
        {
            get { return texture; }
        }

        public Rectangle BoundingBox
        {
            get { return boundingBox; }
            set { boundingBox = value; }
        }

		public Rectangle AnimFrame
		{
			get { return animFrame; }
			set { animFrame = value; }
		}

        public void Load(string path)
        {
            texture = TextureManager.GetInstance().Load(path);

            // Both rectangles take the full texture size, so a later Load with another texture
            // resizes them.
            boundingBox.Width  = texture.Width;
            boundingBox.Height = texture.Height;
            boundingBox.X      = (int)position.X;
            boundingBox.Y      = (int)position.Y;

            animFrame.Width  = texture.Width;
            animFrame.Height = texture.Height;
            animFrame.X      = (int)position.X;
            animFrame.Y      = (int)position.Y;
            
        }
        public virtual void Update(GameTime gameTime)
        {

        }
        public bool CheckCollision(GameObject obj)
        {
            // Boxes that only share an edge don't count as intersecting under
            // Rectangle.Intersects.
            return boundingBox.Intersects(obj.BoundingBox);
        }

        
	}
}
