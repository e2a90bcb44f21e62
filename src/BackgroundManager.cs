/*
 * Scrolls a vertical strip of background images downward and keeps it filled. changeSource stacks
 * pieces upward from y 800 until BACKGROUNDCOUNT are on screen: first the level's intro pieces
 * themselves, then copies taken in turn from its loop list. Update moves each piece down by
 * ScrollSpeed. When one passes y 800, it is dropped and AddToScreenList stacks the next source
 * piece above the last one added. Draw paints the list in insertion order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hardcore_Sinkopation
{
    public struct LevelBackground_t
    {
        public List<Background> introList;
        public List<Background> loopList;
        public LevelBackground_t(List<Background> _intro, List<Background> _loop)
        {
            introList = _intro;
            loopList = _loop;
        }

    }
    public class BackgroundManager
    {
        public const uint BACKGROUNDCOUNT = 5;
        private LevelBackground_t source;
        private List<Background> screenList;
        private int introIndex;
        /// <summary>
        /// Count of pieces added since the last changeSource, from either list.
        /// </summary>
        public int sourceCount;
        private int loopIndex;
        private Background lastAdded = null;
        public int ScrollSpeed = 6;

        public BackgroundManager()
        {
            screenList = new List<Background>();
        }

        public void changeSource(LevelBackground_t level)
        {
            sourceCount = 0;
            source = level;
            // Stacking starts at 800, or at the top of the last piece if one exists, so a new
            // source continues above the current strip. A 600-pixel piece placed from 800 gets y
            // 200, and the next one gets -400.
            int lastY = 800;
            if (lastAdded != null)
                lastY = lastAdded.y;

            introIndex = 0;
            loopIndex = 0;
            // If the strip already holds BACKGROUNDCOUNT pieces, nothing is added here, and the
            // new source is only drawn on as pieces scroll off.
            if (screenList.Count < BACKGROUNDCOUNT)
            {
                while (introIndex < source.introList.Count && screenList.Count < BACKGROUNDCOUNT)
                {
                    // Intro pieces are placed as the list's own objects, not copies, so their y is
                    // changed in place.
                    Background temp = source.introList[introIndex++];
                    temp.y = lastY - temp.Position.Height;
                    screenList.Add(temp);
                    lastY = temp.y;
                    lastAdded = temp;
                    sourceCount++;
                }
                while (screenList.Count < BACKGROUNDCOUNT)
                {
                    // An empty loopList throws here.
                    Background temp2 = new Background(source.loopList[loopIndex++]);
                    if (loopIndex >= source.loopList.Count)
                        loopIndex = 0;
                    screenList.Add(temp2);
                    temp2.y = lastY - temp2.Position.Height;
                    lastY = temp2.y;
                    lastAdded = temp2;
                    sourceCount++;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (Background bg in screenList)
            {
                spriteBatch.Draw(bg.texture, bg.Position, Color.White);
            }
        }

        public void Update(GameTime gameTime)
        {
            Background deleteBackground = null;
            foreach (Background bg in screenList)
            {
                bg.y += ScrollSpeed;
                // Only the last piece found past 800 in a pass is removed, so at most one piece is
                // replaced per update.
                if (bg.y > 800)
                {
                    deleteBackground = bg;
                }
            }
            if (deleteBackground != null)
            {
                screenList.Remove(deleteBackground);
                AddToScreenList();
            }
        }

        private void AddToScreenList()
        {

            if (introIndex < source.introList.Count)
            {
                Background temp = source.introList[introIndex++];
                screenList.Add(temp);
                temp.y = lastAdded.y - temp.Position.Height;
                lastAdded = temp;
                sourceCount++;
                return;
            }
            else
            {
                Background temp = new Background(source.loopList[loopIndex++]);
                if (loopIndex >= source.loopList.Count)
                    loopIndex = 0;
                temp.y = lastAdded.y - temp.Position.Height;
                screenList.Add(temp);
                lastAdded = temp;
                sourceCount++;
            }
        }
    }
}
