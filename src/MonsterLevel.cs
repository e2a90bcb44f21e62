/*
 * Runs a level where collecting adds 20 points, hitting an obstacle takes 20, and collectables in
 * the player's lane near the bottom sometimes sidestep by one column. When the last note spawns, a
 * score of at least 100 moves on to the psychedelic level loaded from XML; otherwise the monster
 * level is built and loaded again. The sidestep runs in Update before the base level update.
 */
using System;





using System.Linq;

using Microsoft.Xna.Framework;

namespace Hardcore_Sinkopation
{
    public class MonsterLevel : Level
    {
        // score collected
        private const int CollectScore = 20;
        private const int TargetScore = 100;
        AudioWrapper audio;
        public MonsterLevel(HardcoreSink sink)
            : base(sink)
        {
        }

        public override void OnCollectableHit(Player p, Collectable c)
        {
            base.OnCollectableHit(p, c);
            // add to score
            p.Score += CollectScore;

        }

        public override void OnObstacleHit(Player p, Obstacle o)
        {
            base.OnObstacleHit(p, o);
            // take from score
            p.Score -= CollectScore;
        }

        public override void OnLastNoteSpawned(int currentScore)
        {
            Level newLevel = null;
            if (currentScore >= TargetScore)
            {
                newLevel = new PsychedelicLevel(handcoreSinkGame);
                newLevel.LoadFromXMLFile(System.IO.Directory.GetCurrentDirectory() + "//Levels//pyschedelic.xml");
            }
            else
            {
                // stay in level and reset the map.
                newLevel = new MonsterLevel(handcoreSinkGame);
                newLevel.LoadFromXMLFile(System.IO.Directory.GetCurrentDirectory() + "//Levels//monster.xml");
            }
            // ChangeLevel gets a freshly loaded level either way, so a low score restarts the
            // monster map from its XML.
            handcoreSinkGame.ChangeLevel(newLevel);
        }

        public override void Update(int gameTime)
        {
            // A fresh Random on every frame; on .NET each one takes its own random seed, not the
            // clock, so frames don't repeat their draws.
            Random rgen = new System.Random();
            // A bit hacky, but if it works, it works
            foreach (AISystem mob in AIHandlers)
            {
                // Exact type comparison, so subclasses of Collectable never sidestep.
                if (mob.Handle.GetType() == typeof(Collectable))
                {
                    Collectable temp = (Collectable)mob.Handle;
                    // A collectable moves only when it shares its player's track, is below Y 500,
                    // and Next(30), which returns 0 to 29, hits 7. That is a one-in-thirty chance
                    // per frame.
                    if (temp.Track == (int)mob.Player.Track && mob.Handle.Position.Y > 500.0f && rgen.Next(30) == 7)
                    {
                        // Tracks 1 to 4 can go either way. Track 0 only moves right, and any other
                        // track, such as 5, only moves left, so the move stays inside the lanes.
                        if (temp.Track > 0 && temp.Track < 5)
                        {
                            // pick a direction
                            if (rgen.Next(10) > 5)
                            {
                                // Reached when Next(10) returns 6 to 9, so a right move is 40% and
                                // a left move 60%.
                                mob.Handle.Position += new Vector2(COLUMNWIDTH, 0);
                                temp.Track += 1;
                            }
                            else
                            {
                                mob.Handle.Position -= new Vector2(COLUMNWIDTH, 0);
                                temp.Track -= 1;
                            }
                        }
                        else
                        {
                            //is either at beginning or end, go other way
                            if (temp.Track == 0)
                            {
                                mob.Handle.Position += new Vector2(COLUMNWIDTH, 0);
                                temp.Track += 1;

                            }
                            else
                            {
                                mob.Handle.Position -= new Vector2(COLUMNWIDTH, 0);
                                temp.Track -= 1;

                            }
                        }
                    }
                }
            }

            base.Update(gameTime);
        }

    }
}
