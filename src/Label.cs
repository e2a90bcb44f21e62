/*
 * Text gadget that splits its text into words once and draws them with simple wrapping inside the
 * given width.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Hardcore_Sinkopation
{
    public class Label : GUIGadget
    {
        private List<string> words;

        public Label(Vector2 position, Texture2D texture, Vector2 size, string text)
            : base(position, texture)
        {
            // The size argument replaces the texture dimensions set by the base constructor.
            this.boundingRect.Width = (int)size.X;
            this.boundingRect.Height = (int)size.Y;
            this.gadgetType = GadgetType.Label;
            this.SplitText(text);
        }

        /// <summary>
        /// Runs of spaces are skipped, so "a  b" gives [a, b], yet the last run is always added: "a
        /// " gives [a, ""].
        /// </summary>
        private void SplitText(String text)
        {
            words = new List<string>();
            string sentance = "";
            foreach (char c in text)
            {
                if (c == ' ')
                {
                    if (sentance.Length > 0)
                        words.Add(sentance);
                    sentance = "";
                }
                else
                    sentance += c;
            }
            words.Add(sentance);
        }

        public override void Draw(SpriteBatch spriteBatch, SpriteFont font)
        {
            spriteBatch.Draw(texture, this.boundingRect, Color.White);
            Vector2 offset = Vector2.Zero;
            float actualSize;
            foreach (String s in this.words)
            {
                spriteBatch.DrawString(font, s, this.Position + offset + new Vector2(10, 10),
                    Color.White);
                actualSize = font.MeasureString(s + " ").X;
                offset.X += actualSize;
                if (offset.X > this.Size.X - actualSize)
                {
                    offset.X = 0;
                    offset.Y += 20;
                }
            }
            base.Draw(spriteBatch, font);
        }
    }
}
