/*
 * Checks the Sky level on a running game: where the first notes from sky.xml appear, and how
 * collisions change the player's score, speed, animation and the full-screen flash colour.
 */
using Hardcore_Sinkopation;
using Microsoft.Xna.Framework;
using Xunit;

namespace Hardcore_Sinkopation.Tests
{
    public class LevelTests : GameTest
    {
        [Fact]
        public void SkyNotesSpawnInTheirColumnAboveTheScreen()
        {
            Level sky = Load(new SkyLevel(game), "sky.xml");
            // Updates at times 3, 3 and 12 must spawn exactly two notes; the first is a
            // collectable in column 1 at (440, -100), with speed 200.
            sky.Update(3);
            sky.Update(3);
            sky.Update(12);

            Assert.Equal(2, game.DisplayList.Count);
            Collectable first = Assert.IsType<Collectable>(game.DisplayList[0]);
            Assert.Equal(new Vector2(340 + 1 * 100, -100), first.Position);
            Assert.Equal(1, first.Track);
            Assert.Equal(200f, first.Speed);
            Obstacle second = Assert.IsType<Obstacle>(game.DisplayList[1]);
            Assert.Equal(new Vector2(340 + 4 * 100, -100), second.Position);
        }

        [Fact]
        public void SkyScoresCatchesAndTakesHitsOffAboveZero()
        {
            Level sky = Load(new SkyLevel(game), "sky.xml");
            Player p = game.Player;
            Collectable c = new Collectable(game.Content, "Collectable");
            Obstacle o = new Obstacle(game.Content, "Obstacle");

            // A hit at score 0 leaves the score at 0, not negative, sets speed 100 and plays the
            // hit animation for PLAYERHIT loops.
            sky.OnCollision(p, o);
            Assert.Equal(0, p.Score);
            Assert.Equal(100u, p.speed);
            Assert.True(p.isPlaying);
            Assert.Equal(AnimationLength.PLAYERHIT, p.loops);

            // Two catches add 20 each, giving 40, with flash colour 255,196,32; a hit then takes
            // 20 off, leaving 20, with a red flash.
            sky.OnCollision(p, c);
            sky.OnCollision(p, c);
            Assert.Equal(40, p.Score);
            Assert.Equal(new Color(255, 196, 32), game.fullscreen_flash.Fill);
            sky.OnCollision(p, o);
            Assert.Equal(20, p.Score);
            Assert.Equal(new Color(255, 0, 0), game.fullscreen_flash.Fill);
        }
    }
}
