/*
 * Moves the player sprite across the lanes from keyboard input and keeps its track number and
 * bounding box in step with its position. In Fixed mode each fresh press of Left or Right jumps
 * one lane, between tracks 0 and 5. In Free mode held keys slide the sprite 5 pixels per update,
 * and the track is worked out from the position.
 */
using System;





using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Content;


using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Input;

using Microsoft.Xna.Framework.Media;

namespace Hardcore_Sinkopation
{
    public class Player : AnimatedObject
    {
        private int health;

        private AudioWrapper audio;
        private Keys waiting_on_key_release;

        private uint current_track = 1;
        private KeyboardState lastKeyState;
        private int score;

        private PlayerMovementType movementType;

        public PlayerMovementType MovementType
        {
            get { return movementType; }
            set { movementType = value; }
        }

        public uint Track
        {
            get
            {
                return current_track;
            }
        }

        public int Score
        {
            get { return score; }
            set { score = value; }
        }


        public Player(ContentManager content, System.Array paths) 
            : base(content, paths)
        {

            score = 0;
            health = 100;
            audio = AudioWrapper.GetAudioWrapper();
            movementType = PlayerMovementType.Fixed;
            lastKeyState = Keyboard.GetState();
        }

        public bool isDead()
        {
            if (health <= 0)
                return true;

            return false;
        }

        public void HitCollectable()
        {
        }

        public void Update(GameTime gameTime)
        {
            if (movementType == PlayerMovementType.Fixed)
            {
                KeyboardState keyState = Keyboard.GetState();
                // A move needs the key down now and up at the previous read, so holding a key
                // moves only once. A fresh Left press takes priority, and Right is ignored that
                // update.
                if (keyState.IsKeyDown(Keys.Left) && lastKeyState.IsKeyUp(Keys.Left))
                {
                    if (current_track > 0)
                    {
                        waiting_on_key_release = Keys.Left;
                        current_track--;
                        // Position snaps to the lane's left edge; track 2 sits at COLUMNSTART + 2
                        // * COLUMNWIDTH.
                        position.X = Level.COLUMNSTART + (current_track * Level.COLUMNWIDTH);
                    }

                }
                else
                {
                    if (keyState.IsKeyDown(Keys.Right) && lastKeyState.IsKeyUp(Keys.Right)
                       && current_track < 5)
                    {
                        waiting_on_key_release = Keys.Right;
                        current_track++;
                        position.X = Level.COLUMNSTART + (current_track * Level.COLUMNWIDTH);

                    }

                }
                // Saved for the next update's edge test.
                lastKeyState = Keyboard.GetState();
            }
            else if (movementType == PlayerMovementType.Free)
            {
                KeyboardState keyState = Keyboard.GetState();

                if (keyState.IsKeyDown(Keys.Left) && position.X > Level.COLUMNSTART)
                {
                    position.X = position.X - 5;
                }

                // With both keys held, the two 5-pixel moves cancel out.
                if (Keyboard.GetState().IsKeyDown(Keys.Right) && position.X < 840)
                {
                    position.X = position.X + 5;
                }

                // Truncating the offset gives the lane, so an offset of 2.5 columns yields track
                // 2.
                current_track = (uint)((position.X - Level.COLUMNSTART) / Level.COLUMNWIDTH);
            }
            // The bounding box is only moved here, so it tracks the position set above.
            boundingBox.X = (int)position.X;
            boundingBox.Y = (int)position.Y;
            base.Update(gameTime);
        }

        public void HitObstacle()
        {
        }
    }
}
