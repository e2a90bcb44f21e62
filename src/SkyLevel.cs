/*
 * The starting level. Collectables add 20 points, and obstacles take 20 away only while the score
 * is above zero. When its notes run out it moves to the tree level if the score has reached 300,
 * and otherwise replays the sky chart.
 */
using System.IO;

using Microsoft.Xna.Framework;
namespace Hardcore_Sinkopation
{
    public class SkyLevel:Level
    {
        private const int CollectScore = 20;
        private const int TargetScore = 300;
        private AudioWrapper audio;

        public SkyLevel(HardcoreSink sink) : base(sink)
        {
            audio = AudioWrapper.GetAudioWrapper();
        }
        public override void OnCollectableHit(Player p, Collectable c)
        {
            base.OnCollectableHit(p,c);
            p.Score += CollectScore;
        }
        public override void OnObstacleHit(Player p, Obstacle o)
        {
            base.OnObstacleHit(p,o);
            // A score of 10 still drops to -10, since the check only asks for a positive score.
            if (p.Score > 0)
                p.Score -= CollectScore;
        }

        public override void OnLastNoteSpawned(int currentScore)
        {
            Level newLevel = null;
            if (currentScore >= TargetScore)
            {
                newLevel = new TreeLevel(handcoreSinkGame);
                newLevel.LoadFromXMLFile(Directory.GetCurrentDirectory() + "//Levels//tree.xml");
            }
            else
            {
                newLevel = new SkyLevel(handcoreSinkGame);
                newLevel.LoadFromXMLFile(Directory.GetCurrentDirectory()+"//Levels//sky.xml");
            }
            handcoreSinkGame.ChangeLevel(newLevel);
        }
    }
}
