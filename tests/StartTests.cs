/*
 * Checks the game after its first frame: the player's start, the main menu, state and level, the
 * menu system's lookups, a menu update with no click, and that the level clock counts from when
 * Play started. Private fields and methods are reached through reflection.
 */
using System;
using System.Reflection;
using Hardcore_Sinkopation;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Hardcore_Sinkopation.Tests
{
    public class StartTests : GameTest
    {
        [Fact]
        public void StartPutsPlayerInLaneOneAtTheBottomAndOpensTheMainMenu()
        {
            // Track 1 at x 440 matches 340 + 1 * 100, the lane formula the level tests use for
            // notes.
            Assert.Equal(1u, game.Player.Track);
            Assert.Equal(new Vector2(440, 700), game.Player.Position);
            Assert.Equal(PlayerMovementType.Fixed, game.Player.MovementType);
            MenuSystem menu = Field<MenuSystem>(game, "menu");
            Assert.Equal("Main", menu.CurrentScreen.Tag);
            Assert.Equal(GameState.Menu, Field<GameState>(game, "currentState"));
            Assert.IsType<SkyLevel>(Field<Level>(game, "currentLevel"));
        }

        [Fact]
        public void MenuLooksUpScreensByNameAndAnUnclickedScreenAnswersNothing()
        {
            MenuSystem menu = Field<MenuSystem>(game, "menu");
            // Instructions is the second screen and also the last; an unknown name, and a fresh
            // MenuSystem's LastScreen, give null.
            Assert.Same(menu.ScreenList[1], menu.GetScreen("Instructions"));
            Assert.Same(menu.LastScreen, menu.GetScreen("Instructions"));
            Assert.Null(menu.GetScreen("Options"));
            Assert.Null(new MenuSystem().LastScreen);

            // MenuScreen.Update draws, so it must run between Begin and End.
            SpriteBatch batch = new SpriteBatch(game.GraphicsDevice);
            batch.Begin();
            menu.Update(batch, game.Content.Load<SpriteFont>("BasicFont"));
            batch.End();
            // With no click both results reset to null and None, and the current screen stays
            // Main.
            Assert.Null(menu.CurrentScreen.ReturnMenu);
            Assert.Equal(MenuAction.None, menu.CurrentScreen.ReturnAction);
            Assert.Same(menu.GetScreen("Main"), menu.CurrentScreen);
        }

        [Fact]
        public void LevelClockWaitsFromPlayNotFromStart()
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // As Draw does when Play is clicked a minute after the start.
            typeof(HardcoreSink).GetField("currentState", flags).SetValue(game, GameState.Play);
            typeof(HardcoreSink).GetField("playStartTime", flags).SetValue(game, 60.0);
            MethodInfo update = typeof(HardcoreSink).GetMethod("Update", flags);

            // At total time 64 s, four seconds after playStartTime, twenty updates leave levelTime
            // at 0; at 66 s, six seconds after, it reads 1.
            for (int i = 0; i < 20; i++)
                update.Invoke(game, new object[] { new GameTime(TimeSpan.FromSeconds(64), TimeSpan.FromMilliseconds(16)) });
            Assert.Equal(0, Field<int>(game, "levelTime"));
            for (int i = 0; i < 20; i++)
                update.Invoke(game, new object[] { new GameTime(TimeSpan.FromSeconds(66), TimeSpan.FromMilliseconds(16)) });
            Assert.Equal(1, Field<int>(game, "levelTime"));
        }
    }
}
