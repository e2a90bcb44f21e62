/*
 * Drives note actions through doActionFromXML with an action name and a comma-separated colour or
 * number, then checks the Overlay objects it sets: flashes, pulses and static overlays,
 * full-screen and on the playfield. One test forces the Play state and invokes the private Draw
 * into a 1280 by 800 render target to read pixels back. Frame builds a GameTime whose elapsed time
 * is the given milliseconds, the only part the overlays' Update is fed here.
 */
using System;
using System.Reflection;
using Hardcore_Sinkopation;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Hardcore_Sinkopation.Tests
{
    public class NoteActionTests : GameTest
    {
        private static GameTime Frame(int ms)
        {
            return new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(ms));
        }

        private Overlay Overlay(string name)
        {
            return Field<Overlay>(game, name);
        }

        [Fact]
        public void PlayScreenDrawsThePlayfieldAndFullscreenOverlays()
        {
            // Setting currentState by reflection reaches the Play branch of Draw without clicking
            // through the menu.
            typeof(HardcoreSink).GetField("currentState", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(game, GameState.Play);
            game.doActionFromXML("fullscreen_overlay", "255,0,0,255");
            game.doActionFromXML("playfield_overlay", "0,0,255,255");
            RenderTarget2D screen = new RenderTarget2D(game.GraphicsDevice, 1280, 800);
            game.GraphicsDevice.SetRenderTarget(screen);
            typeof(HardcoreSink).GetMethod("Draw", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(game, new object[] { Frame(16) });
            game.GraphicsDevice.SetRenderTarget(null);

            Color[] pixels = new Color[1280 * 800];
            screen.GetData(pixels);
            // Row 100 is red at x 100 from the full-screen overlay and blue at x 400 from the
            // playfield overlay, so the playfield covers x 400 there but not x 100.
            Assert.Equal(new Color(255, 0, 0), pixels[100 * 1280 + 100]);
            Assert.Equal(new Color(0, 0, 255), pixels[100 * 1280 + 400]);
        }

        [Fact]
        public void FlashesTakeTheColourAndRiseAtTheirOwnSpeed()
        {
            // A fourth field stays in the flash's Fill as its alpha; a three-field colour is
            // opaque.
            game.doActionFromXML("fullscreen_flash", "255,0,0,9");
            game.doActionFromXML("playfield_flash", "1,2,3");
            Assert.Equal(new Color(255, 0, 0, 9), game.fullscreen_flash.Fill);
            Assert.Equal(new Color(1, 2, 3), game.playfield_flash.Fill);

            game.fullscreen_flash.Update(Frame(16));
            game.playfield_flash.Update(Frame(16));
            // The full-screen flash rises 32 in a 16 ms frame, while the playfield flash is still
            // 0 after 16 ms and reaches 20 after 40 ms more.
            Assert.Equal(32, game.fullscreen_flash.Alpha);
            Assert.Equal(0, game.playfield_flash.Alpha);
            game.playfield_flash.Update(Frame(40));
            Assert.Equal(20, game.playfield_flash.Alpha);

            // Eight rises of 32 would pass 255, and the alpha is expected to stop at 255.
            for (int i = 0; i < 7; i++)
                game.fullscreen_flash.Update(Frame(16));
            Assert.Equal(255, game.fullscreen_flash.Alpha);
        }

        [Theory]
        [InlineData("fullscreen")]
        [InlineData("playfield")]
        public void PulsesTakeSpeedAndStrengthAndRepeat(string place)
        {
            Overlay pulse = Overlay(place + "_pulse");
            game.doActionFromXML(place + "_pulse", "0,255,0");
            game.doActionFromXML(place + "_pulse_speed", "30");
            // Speed 30 and strength 300 give alphas 30, 44, 14, 0 and then 30 again over five 16
            // ms frames, so the pulse falls back to zero and starts over.
            game.doActionFromXML(place + "_pulse_strength", "300");
            Assert.Equal(new Color(0, 255, 0), pulse.Fill);

            int[] expected = { 30, 44, 14, 0, 30 };
            foreach (int alpha in expected)
            {
                pulse.Update(Frame(16));
                Assert.Equal(alpha, pulse.Alpha);
            }
        }

        [Theory]
        [InlineData("fullscreen")]
        [InlineData("playfield")]
        public void OverlaysSplitTheFourthFieldIntoAlpha(string place)
        {
            Overlay overlay = Overlay(place + "_overlay");
            // For an overlay the fourth field goes to Alpha and is dropped from Fill; with only
            // three fields Alpha is 255.
            game.doActionFromXML(place + "_overlay", "0,0,255,128");
            Assert.Equal(new Color(0, 0, 255), overlay.Fill);
            Assert.Equal(128, overlay.Alpha);
            game.doActionFromXML(place + "_overlay", "10,20,30");
            Assert.Equal(255, overlay.Alpha);
        }
    }
}
