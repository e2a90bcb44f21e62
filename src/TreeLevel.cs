/*
 * Like the sky level but with scoring reversed: collectables take 20 points and obstacles give 20,
 * with no floor on the score. Once its notes run out it always loads space.xml as a SpaceLevel.
 */
using System.IO;
using Microsoft.Xna.Framework;
namespace Hardcore_Sinkopation
{
    public class TreeLevel:Level
    {
        private const int CollectScore = 20;

        public TreeLevel(HardcoreSink sink) : base(sink)
        {
            
        }
        public override void OnCollectableHit(Player p, Collectable c)
        {
            base.OnCollectableHit(p,c);
            p.Score -= CollectScore;
        }
        public override void OnObstacleHit(Player p, Obstacle o)
        {
            base.OnObstacleHit(p, o);
            p.Score += CollectScore;
        }

        public override void OnLastNoteSpawned(int currentScore)
        {
            Level newLevel = new SpaceLevel(handcoreSinkGame);
            newLevel.LoadFromXMLFile(Directory.GetCurrentDirectory()+"//Levels//space.xml");
            handcoreSinkGame.ChangeLevel(newLevel);
        }
    }
}
