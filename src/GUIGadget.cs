/*
 * Base for the menu gadgets: a texture plus a bounding rectangle that starts at the truncated
 * position and takes the texture's own pixel size. Subclasses set gadgetType, override Handle and
 * Draw, and call these empty base versions at the end of their own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Hardcore_Sinkopation
{
    public class GUIGadget
    {
        //Protected member variables
        protected Texture2D texture;
        protected Rectangle boundingRect;
        protected object tag;
        protected GadgetType gadgetType;

        /// <summary>
        /// texture must not be null, since its Width and Height are read here; a position of (10.7,
        /// 5.2) lands at (10, 5).
        /// </summary>
        public GUIGadget(Vector2 position, Texture2D texture)
        {
            this.texture = texture;
            this.boundingRect.X = (int)(position.X);
            this.boundingRect.Y = (int)(position.Y);
            this.boundingRect.Width = texture.Width;
            this.boundingRect.Height = texture.Height;
            this.tag = null;
        }

        public GadgetType GadgetType
        {
            get { return this.gadgetType; }
        }

        public object Tag
        {
            get { return this.tag; }
            set { this.tag = value; }
        }

        /// <summary>
        /// Returns a fresh Vector2 built from the rectangle, so changes go through the setter,
        /// which truncates to whole pixels like the constructor.
        /// </summary>
        public Vector2 Position
        {
            get { return new Vector2(this.boundingRect.X, this.boundingRect.Y); }
            set
            {
                this.boundingRect.X = (int)(value.X);
                this.boundingRect.Y = (int)(value.Y);
            }
        }

        public Vector2 Size
        {
            get { return new Vector2(this.boundingRect.Width, this.boundingRect.Height); }
            set
            {
                this.boundingRect.Width = (int)(value.X);
                this.boundingRect.Height = (int)(value.Y);
            }
        }

        public Rectangle BoundingRect
        {
            get { return this.boundingRect; }
        }

        public virtual void Handle()
        {
        }

        public virtual void Draw(SpriteBatch spriteBatch, SpriteFont font)
        {
        }
    }
}
