/*
 * Runs a level with inverted scoring: collectables take 20 points, and obstacles add 20 and flash
 * the screen black. Each spawn first flashes the fullscreen overlay green or red. The last note
 * always leads to the monster level, whatever the score.
 */
using System.Linq;


using Microsoft.Xna.Framework;

namespace Hardcore_Sinkopation
{
    public class SpaceLevel : Level
    {
        //add or take from score
        private const int CollectScore = 20;
        private bool loaded = false;
        public SpaceLevel(HardcoreSink sink)
            : base(sink)
        {
        }

        public override void OnCollectableHit(Player p, Collectable c)
        {
            if (!loaded)
            {
                loaded = true;
            }
            base.OnCollectableHit(p, c);
            // take from score
            p.Score -= CollectScore;
        }

        public override void OnObstacleHit(Player p, Obstacle o)
        {
            base.OnObstacleHit(p, o);
            // add to score
            p.Score += CollectScore;
            handcoreSinkGame.fullscreen_flash.Pulse(1);
            handcoreSinkGame.fullscreen_flash.Fill = new Color(0, 0, 0);
            // Must follow Pulse(1), which resets strength to 100, so this flash peaks at 200 with
            // 50 ms steps.
            handcoreSinkGame.fullscreen_flash.SetStrength(200);
            if (!loaded)
            {
                loaded = true;
            }
        }

        public override void OnLastNoteSpawned(int currentScore)
        {
            MonsterLevel newLevel = new MonsterLevel(handcoreSinkGame);
            newLevel.LoadFromXMLFile(System.IO.Directory.GetCurrentDirectory() + "//Levels//monster.xml");
            handcoreSinkGame.ChangeLevel(newLevel);

        }
        public override Collectable spawnCollectable(Vector2 pos, float speed)
        {
            handcoreSinkGame.fullscreen_flash.Fill = new Color(0, 255, 0);
            // Pulse(12) steps every 4 ms at strength 100, so the color flash is brief.
            handcoreSinkGame.fullscreen_flash.Pulse(12);
            return base.spawnCollectable(pos, speed);
        }

        public override Obstacle spawnObstacle(Vector2 pos, float speed)
        {
            handcoreSinkGame.fullscreen_flash.Fill = new Color(255, 0, 0);
            handcoreSinkGame.fullscreen_flash.Pulse(12);
            return base.spawnObstacle(pos, speed);
        }

    }
}
