/*
 * Checks how each level class hands over to the next: which level and first background tile follow
 * its last note at a given score, how Psychedelic sets up the player, how each level scores
 * catches and hits, how Monster and Psychedelic move a low collectable in the player's lane, and
 * how the background manager behaves after its loop list shrinks. Level types are built by name
 * from the game assembly around the shared game, and private fields are read with the base class's
 * Field helper.
 */
using System;
using System.Collections.Generic;
using Hardcore_Sinkopation;
using Microsoft.Xna.Framework;
using Xunit;

namespace Hardcore_Sinkopation.Tests
{
    public class LevelChainTests : GameTest
    {
        private Level Make(string name)
        {
            // The class name is the given prefix plus "Level" in the game's namespace; an unknown
            // prefix gives a null type, and CreateInstance then throws.
            Type type = typeof(Level).Assembly.GetType("Hardcore_Sinkopation." + name + "Level");
            // Each level is built with the running game as its only constructor argument.
            return (Level)Activator.CreateInstance(type, game);
        }

        /// <summary>
        /// Score decides the follow-up: Sky moves on to Tree at 300 but stays Sky at 299, Monster
        /// needs 100, and Psychedelic leads to a Sky level whose first loop tile is Tutorial rather
        /// than Sky.
        /// </summary>
        [Theory]
        [InlineData("Sky", 300, "Tree", "Tree")]
        [InlineData("Sky", 299, "Sky", "Sky")]
        [InlineData("Tree", 0, "Space", "Space")]
        [InlineData("Space", 0, "Monster", "Monster")]
        [InlineData("Monster", 100, "Psychedelic", "Psychedelic")]
        [InlineData("Monster", 99, "Monster", "Monster")]
        [InlineData("Psychedelic", 0, "Sky", "Tutorial")]
        public void LastNoteHandsOverToTheNextLevelFile(string from, int score, string to, string tile)
        {
            Make(from).OnLastNoteSpawned(score);

            Level next = Field<Level>(game, "currentLevel");
            Assert.Equal(to + "Level", next.GetType().Name);
            Assert.Same(TextureManager.GetInstance().Load(tile), next.backgroundData.loopList[0].texture);
            // A note counter above zero shows the next level's file was loaded, not only the
            // object created.
            Assert.True(Field<int>(next, "noteCounter") > 0);
        }

        [Fact]
        public void PsychedelicLevelFreesThePlayerAndShowsTheHealthBar()
        {
            // Only the constructor runs here, and it alone is expected to set free movement and
            // showGUI.
            Make("Psychedelic");
            Assert.Equal(PlayerMovementType.Free, game.Player.MovementType);
            Assert.True(game.showGUI);
        }

        /// <summary>
        /// Monster flips the signs, adding 20 for a catch and taking 20 for a hit; the others take
        /// 20 for a catch and add 20 for a hit, so a fresh player goes through -20 and back to 0.
        /// </summary>
        [Theory]
        [InlineData("Tree", -20, 20)]
        [InlineData("Space", -20, 20)]
        [InlineData("Monster", 20, -20)]
        [InlineData("Psychedelic", -20, 20)]
        public void EachLevelScoresCatchesAndHits(string name, int collect, int hit)
        {
            Level level = Make(name);
            Player p = game.Player;

            level.OnCollision(p, new Collectable(game.Content, "Collectable"));
            Assert.Equal(collect, p.Score);
            level.OnCollision(p, new Obstacle(game.Content, "Obstacle"));
            Assert.Equal(collect + hit, p.Score);
        }

        [Theory]
        [InlineData("Monster", "monster.xml")]
        [InlineData("Psychedelic", "pyschedelic.xml")]
        public void CollectableLowInThePlayersLaneJumpsOneLane(string name, string file)
        {
            // The first Update spawns the file's first note, expected to be a collectable in track
            // 1, the player's starting lane.
            Level level = Load(Make(name), file);
            level.Update(3);
            Collectable c = Assert.IsType<Collectable>(game.DisplayList[0]);
            Assert.Equal(1, c.Track);
            Assert.Equal(game.Player.Track, (uint)c.Track);

            // At y 400 three hundred updates leave it in its lane; at y 600 it must leave within
            // 1000 updates.
            c.Position = new Vector2(c.Position.X, 400);
            for (int i = 0; i < 300; i++)
                level.Update(3);
            Assert.Equal(1, c.Track);

            c.Position = new Vector2(c.Position.X, 600);
            for (int i = 0; i < 1000 && c.Track == 1; i++)
                level.Update(3);
            Assert.Equal(1, Math.Abs(c.Track - 1));
            // The new lane sets x as 340 + track * 100, so track 0 gives 340 and track 2 gives
            // 540.
            Assert.Equal(340 + c.Track * 100, c.Position.X);
        }

        [Fact]
        public void ChangeFromTwoLoopTilesToOneKeepsScrolling()
        {
            BackgroundManager manager = new BackgroundManager();
            Background sky = new Background("Sky");
            Background tree = new Background("Tree");
            // Two source changes in a row, from Sky and Tree to Tree alone, then 300 updates with
            // a default GameTime.
            manager.changeSource(new LevelBackground_t(new List<Background>(), new List<Background> { sky, tree }));
            manager.changeSource(new LevelBackground_t(new List<Background>(), new List<Background> { tree }));

            List<Background> screen = Field<List<Background>>(manager, "screenList");
            for (int i = 0; i < 300; i++)
                manager.Update(new GameTime());
            // The list still holds five tiles, and the last two are the Tree texture.
            Assert.Equal(5, screen.Count);
            Assert.Same(tree.texture, screen[4].texture);
            Assert.Same(tree.texture, screen[3].texture);
        }
    }
}
