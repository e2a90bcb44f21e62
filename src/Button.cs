/*
 * GUI gadget that draws a centered caption over its texture and, in Handle, flags a press of the
 * left mouse button inside its bounds for Clicked to report once.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Hardcore_Sinkopation
{
    public class Button : GUIGadget
    {
        //Private member variables
        private string caption;
        private bool clicked;
        private ButtonType type;

        public Button(Vector2 position, Texture2D texture, string caption)
            : base(position, texture)
        {
            this.caption = caption;
            this.clicked = false;
            this.gadgetType = GadgetType.Button;
        }

        public ButtonType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// Reading clears the flag, so only the first read after Handle can return true.
        /// </summary>
        public bool Clicked
        {
            get
            {
                bool ret = this.clicked;
                this.clicked = false;
                return ret;
            }
        }

        public override void Handle()
        {
            this.clicked = false;

            MouseState ms = Mouse.GetState();
            // Edges count as inside: at position (100,50) and size (200,40), any X from 100 to 300
            // with any Y from 50 to 90 sets the flag.
            if (ms.LeftButton == ButtonState.Pressed)
                if (Mouse.GetState().X >= this.Position.X)
                    if (Mouse.GetState().X <= this.Position.X + this.Size.X)
                        if (Mouse.GetState().Y >= this.Position.Y)
                            if (Mouse.GetState().Y <= this.Position.Y + this.Size.Y)
                                this.clicked = true;

            base.Handle();
        }

        public override void Draw(SpriteBatch spriteBatch, SpriteFont font)
        {
            spriteBatch.Draw(texture, this.boundingRect, Color.White);
            // Centers the caption: with size (200,40) and a caption measuring (80,20), the text is
            // drawn at Position + (60,10).
            spriteBatch.DrawString(font, caption, this.Position + (this.Size/2) -
                (font.MeasureString(caption)/2), Color.White);
            base.Draw(spriteBatch, font);
        }
    }
}
