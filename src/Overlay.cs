/*
 * Draws a solid-colored rectangle, either the whole back buffer or the 600-pixel lane area, tinted
 * with an alpha that can pulse up and back down. SetColor fills a texture of the rectangle's size
 * with the fill color. Pulse starts a rise that Update advances by step every msDelay milliseconds
 * up to strength, then down to zero. At zero it stops or restarts, depending on the repeat flag
 * given at construction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hardcore_Sinkopation
{
    public class Overlay
    {
        private Texture2D surface;
        private Rectangle rect;
        private Color alpha;
        private Color fill;
        private int direction;
        private int msDelay;
        private int elapsed;
        /// <summary>
        /// Peak alpha a pulse climbs to. Pulse without repeat resets it to 100.
        /// </summary>
        private byte strength = 60;
        private float step = 5;
        private bool repeat;

        public Overlay(GraphicsDeviceManager graphics, Color _fill, bool fullscreen, bool _repeat)
        {
            if (fullscreen)
                rect = new Rectangle(0, 0, graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight);
            else
                rect = new Rectangle(Level.COLUMNSTART, 0, 600, graphics.PreferredBackBufferHeight);

            repeat = _repeat;

            alpha = new Color(1f, 1f, 1f, 0f);
            surface = new Texture2D(graphics.GraphicsDevice, rect.Width, rect.Height);
            SetColor(_fill);
        }

        public Color Fill
        {
            get
            {
                return fill;
            }
            set
            {
                SetColor(value);
            }
        }

        public byte Alpha
        {
            get
            {
                return alpha.A;
            }
            set
            {
                alpha.A = value;
            }
        }

        public void SetColor(Color _fill)
        {
            // Builds and uploads one color per pixel on every call, so changing Fill rewrites the
            // whole texture.
            Color[] data = new Color[rect.Width * rect.Height];
            for (int x = 0; x < (rect.Width * rect.Height); x++)
                data[x] = _fill;

            surface.SetData<Color>(data);

            fill = _fill;
        }

        public void Pulse(float hz)
        {
            Pulse(hz, false);
        }

        public void Pulse(float hz, bool _repeat)
        {
            // _repeat only decides whether strength is reset; whether the pulse cycles comes from
            // the repeat field.
            if (!_repeat)
                SetStrength(100);

            alpha.A = 0;
            direction = 1;
            // Pulse(12) gives (int)(50 / 12) = 4 ms between steps and Pulse(1) gives 50 ms. With
            // step 20 and strength 100 the alpha runs 20, 40, 60, 80, 100 and back down.
            msDelay = (int)(50 / hz);
            step = 20f;
            elapsed = 0;
        }

        public void SetSpeed(float hz)
        {
            step = hz;
            msDelay = 0;
        }

        public void Stop()
        {
            direction = 0;
            alpha.A = 0;
        }

        public void SetStrength(byte str)
        {
            strength = str;
        }

        public void Update(GameTime gameTime)
        {
            if (direction != 0)
            {
                elapsed += gameTime.ElapsedGameTime.Milliseconds;

                if (elapsed >= msDelay)
                {
                    elapsed = 0;
                    byte prev = alpha.A;
                    if (direction == 1)
                    {
                        alpha.A += (byte)step;

                        // alpha.A < prev catches the byte wrapping past 255, clamping to strength
                        // instead of dropping low.
                        if (alpha.A >= strength || alpha.A < prev)
                        {
                            alpha.A = strength;
                            direction = -1;
                        }
                    }
                    else if (direction == -1)
                    {
                        alpha.A -= (byte)step;

                        // A byte cannot go below zero, so alpha.A > prev is what detects the
                        // subtraction wrapping under 0.
                        if (alpha.A <= 0 || alpha.A > prev)
                        {
                            alpha.A = 0;

                            if (repeat)
                                direction = 1;
                            else
                                direction = 0;
                        }
                    }
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(surface, rect, alpha);
        }
    }
}
