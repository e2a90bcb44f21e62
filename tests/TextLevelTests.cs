/*
 * Builds a Sky level from a temporary XML file and a text note file, hands it to the game, and
 * steps it tick by tick to check where notes spawn and that the level changes after the last note.
 */
using System.IO;
using Hardcore_Sinkopation;
using Xunit;

namespace Hardcore_Sinkopation.Tests
{
    public class TextLevelTests : GameTest
    {
        [Fact]
        public void TextNotesSpawnInTheirColumnsAndTheLastChangesLevel()
        {
            string xml = Path.GetTempFileName();
            string text = Path.GetTempFileName();
            File.WriteAllText(xml, "<Level><Collectable>Collectable</Collectable><Obstacle>Obstacle</Obstacle>" +
                "<Intro><Path>Intro</Path></Intro><Loop>Sky</Loop></Level>");
            // The first field is the tick a note appears at and the third its column, so the three
            // lines spawn at ticks 2, 4 and 6 in columns 0, 5 and 3.
            File.WriteAllText(text, "2,3,0,200\n4,2,5,200\n6,3,3,200\n");

            Level level = new SkyLevel(game);
            level.LoadFromXMLFile(xml);
            level.LoadFromTextFile(text);
            game.ChangeLevel(level);

            int[] columns = { 0, 5, 3 };
            for (int tick = 0; tick <= 6; tick++)
            {
                level.Update(tick);
                // One note appears every second tick, so the count is tick / 2, and the newest
                // note's x is 340 + column * 100.
                Assert.Equal(tick / 2, game.DisplayList.Count);
                if (tick % 2 == 0 && tick > 0)
                    Assert.Equal(340 + columns[tick / 2 - 1] * 100, game.DisplayList[tick / 2 - 1].Position.X);
                // The level stays current until tick 6, when its last note spawns and the game
                // moves to another level.
                Assert.Equal(tick == 6, Field<Level>(game, "currentLevel") != level);
            }
            Assert.IsType<Obstacle>(game.DisplayList[1]);
            File.Delete(xml);
            File.Delete(text);
        }
    }
}
