/*
 * A level with reversed scoring, where collectables cost points and obstacles earn them, and where
 * collectables in the player's column may jump sideways. The constructor sets the player to free
 * movement and turns on the health bar, so the player must already exist. Each Update moves
 * collectables first, then lets the base level spawn notes.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
namespace Hardcore_Sinkopation
{
    public class PsychedelicLevel:Level
    {
        private const int CollectScore = 20;

        public PsychedelicLevel(HardcoreSink sink)
            : base(sink)
        {
            sink.Player.MovementType = PlayerMovementType.Free;
                    sink.showGUI= true;
        }
        public override void OnCollectableHit(Player p, Collectable c)
        {
            base.OnCollectableHit(p, c);
            p.Score -= CollectScore;
        }
        public override void OnObstacleHit(Player p, Obstacle o)
        {
            base.OnObstacleHit(p, o);
            p.Score += CollectScore;
        }

        public override void OnLastNoteSpawned(int currentScore)
        {
            Level newLevel = new SkyLevel(handcoreSinkGame);
            newLevel.LoadFromXMLFile(Directory.GetCurrentDirectory() + "//Levels//tutorialLevel.xml");
            handcoreSinkGame.ChangeLevel(newLevel);
        }



        public override void Update(int gameTime)
        {
            // A new Random every frame; on .NET each one takes its own random seed, not the clock,
            // so instances created close together don't repeat the same values.
            Random rand = new Random();
            foreach (AISystem ai in AIHandlers)
            {
                // A collectable moves only if it is in the player's track, below y 500, and a
                // 1-in-30 roll hits. This is checked every frame, so a low note gets many rolls.
                if (ai.Handle.GetType() == typeof(Collectable) && 
                    ((Collectable)ai.Handle).Track == (int)ai.Player.Track
                    && ai.Handle.Position.Y > 500 && rand.Next(30) == 7)
                {
                    // Columns 1 to 4 step right when Next(10) gives 6 to 9 (4 in 10) and left
                    // otherwise. Column 0 only steps right, and any other column steps left.
                    if (((Collectable)ai.Handle).Track > 0 && ((Collectable)ai.Handle).Track < 5)
                    {
                        if (rand.Next(10) > 5)
                        {
                            ai.Handle.Position += new Vector2(COLUMNWIDTH, 0);
                            ((Collectable)ai.Handle).Track += 1;
                        }
                        else
                        {
                            ai.Handle.Position -= new Vector2(COLUMNWIDTH, 0);
                            ((Collectable)ai.Handle).Track -= 1;
                        }
                    }
                    else if (((Collectable)ai.Handle).Track == 0)
                    {
                        ai.Handle.Position += new Vector2(COLUMNWIDTH, 0);
                        ((Collectable)ai.Handle).Track += 1;
                    }
                    else
                    {
                        ai.Handle.Position -= new Vector2(COLUMNWIDTH, 0);
                        ((Collectable)ai.Handle).Track -= 1;
                    }
                   
                }
            }
            base.Update(gameTime);
        }
    }
}
