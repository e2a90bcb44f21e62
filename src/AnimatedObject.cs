/*
 * Steps through a set of frame textures over game time to animate a sprite. The constructor loads
 * each path through the shared TextureManager and sizes the bounding box from the first frame.
 * PlayAnimation and StopAnimation set the playing state and loop budget that Update reads, and
 * Texture returns the frame at the current index.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Content;


using Microsoft.Xna.Framework.Input;

using Microsoft.Xna.Framework.Media;

using System;






namespace Hardcore_Sinkopation
{
    //Represents a space object that is animated.
    //Has the Render() function that does animation automatically.
    public abstract class AnimatedObject : GameObject
    {
        public Texture2D[] frames;
        public uint index = 0;
        public uint speed = 50;
        public bool loop = true;
        public bool isPlaying = false;
        /// <summary>
        /// Remaining frame advances. Negative runs forever (PlayAnimation() passes -1), zero stops
        /// stepping, and a positive count drops by one per frame advance, not per full cycle.
        /// </summary>
        public int loops = 0;

        private float timeSinceLastRotation = 0;

        public AnimatedObject(ContentManager content, System.Array paths)
            : base(content)
        {
            this.frames = new Texture2D[paths.Length];
            int index = 0;

            // Each element of paths is cast to string, so paths must hold only strings and at
            // least one entry, since Load reads frames[0].
            foreach (string path in paths)
            {
                frames[index++] = TextureManager.GetInstance().Load(path);
            }
            Load();
        }

        public void PlayAnimation()
        {
            PlayAnimation(-1);
        }

        public void PlayAnimation(int _loops)
        {
            isPlaying = true;
            this.loops = _loops;
        }

        public void StopAnimation()
        {
            StopAnimation(0);
        }

        public void StopAnimation(uint _index)
        {
            isPlaying = false;
            this.index = _index;
        }

        //Gets the current texture, which is the current frame to show
        public Texture2D Texture
        {
            get
            {
                return (frames[index]);
            }
        }

        //Loads the default frame and bounding box dimensions
        private void Load()
        {
            texture = frames[0];
            boundingBox.Width = texture.Width;
            boundingBox.Height = texture.Height;
            boundingBox.X = (int)position.X;
            boundingBox.Y = (int)position.Y;

            //For now a dummy thing..
            animFrame.Width = texture.Width;
            animFrame.Height = texture.Height;
            animFrame.X = (int)position.X;
            animFrame.Y = (int)position.Y;
        }

        //Update animation. It will automatically animate only if frames.Length > 1
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            if (isPlaying&&loops!=0)
            {

                timeSinceLastRotation += gameTime.ElapsedGameTime.Milliseconds;
                // Time builds up in whole milliseconds and must exceed speed. At 16 ms per update
                // and speed 50 the totals run 16, 32, 48, 64, so the frame advances every fourth
                // update and the 14 ms overshoot is dropped by the reset below.
                if (timeSinceLastRotation > speed)
                {
                    index++;
                    if (index >= frames.Length)
                    {
                        index = 0;
                    }
                    timeSinceLastRotation = 0;
                    if (loops > 0)
                    {
                        loops--;
                        // With PlayAnimation(3) on four frames the index goes 1, 2, 3 and then
                        // snaps back to 0 in the same step.
                        if (loops == 0)
                            index = 0; 
                    }
                }
            }
        }
    }
}
