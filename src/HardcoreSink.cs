/*
 * Runs the game as a two-state machine: Draw handles the menu and the switch into play, and Update
 * drives timing, spawning, collisions and effects during play. Once WAITTIME seconds have passed
 * since Play was chosen, a level clock ticks once every 20 frames and the current Level spawns
 * notes for each tick into the shared display list. Each frame the listed objects fall. Contact
 * with the fret bar or the player fires the note's XML entries through doActionFromXML, and
 * contact with the player also goes to the level's scoring hooks and removes the object. Levels
 * hand over to each other through ChangeLevel.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace Hardcore_Sinkopation
{
	public class HardcoreSink : Game
	{
        /// <summary>
        /// Number of seconds of game time since Play before the level clock runs, leaving room for
        /// the intro.
        /// </summary>
        public static int WAITTIME = 5;
		GraphicsDeviceManager graphics;
		SpriteBatch spriteBatch;
        private SpriteFont font;

        /// <summary>
        /// Objects now falling. Level.Update adds to it, and Update removes at most one per frame:
        /// the first object found touching the player.
        /// </summary>
        private List<GameObject> displayList;

        private Player player;
        private Level currentLevel;
        private FretBar fretBar;
        /// <summary>
        /// Level clock in ticks of 20 frames, passed to Level.Update as its note time. ChangeLevel
        /// resets it to zero.
        /// </summary>
        private int levelTime;
        private int frameCounter;
        /// <summary>
        /// Total game seconds at the moment Play was chosen in Draw. The WAITTIME check measures
        /// from this.
        /// </summary>
        private double playStartTime;

        private bool loaded;

        private BackgroundManager backgroundManager;

        private GameState currentState;
        private LevelState levelState;

        private MenuSystem menu;

        private SpriteFont HighScore;
        private Vector2 FontPos;
        private int Score;
        private HealthBar health;
        private HealthBar health2;

        /// <summary>
        /// Gates drawing the health bar. PsychedelicLevel's constructor turns it on.
        /// </summary>
        public bool showGUI;

        /// <summary>
        /// Overlays built in LoadContent; note entries through doActionFromXML and
        /// Level.OnCollision change their fill, alpha, speed and strength.
        /// </summary>
        public Overlay fullscreen_flash;
        public Overlay fullscreen_pulse;
        public Overlay playfield_flash;
        public Overlay playfield_pulse;
        public Overlay fullscreen_overlay;
        public Overlay playfield_overlay;


        /// <summary>
        /// Shared AudioWrapper instance. Choosing Play starts its level, and Update only advances
        /// it once the wait is over.
        /// </summary>
        public AudioWrapper audio;

        // properties
        public Player Player
        {
            get { return player; }
        }

        public List<GameObject> DisplayList
        {
            get { return displayList; }
        }

        /// <summary>
        /// Restarts the clock at zero so the new level's note times count from the swap. Objects
        /// already in the display list stay and keep falling, and since playStartTime is kept there
        /// is no new wait.
        /// </summary>
        public void ChangeLevel(Level level)
        {
            currentLevel = level;
            levelTime = 0;
            backgroundManager.changeSource(level.backgroundData);
        }
            
		/// <summary>
		/// Asks for a 1280x800 fullscreen back buffer and starts in the menu. Textures, levels and
		/// overlays are only created later, in LoadContent.
		/// </summary>
		public HardcoreSink()
		{
			graphics = new GraphicsDeviceManager(this);

            graphics.PreferredBackBufferHeight = 800;
            graphics.PreferredBackBufferWidth  = 1280;
            graphics.IsFullScreen = true;

			Content.RootDirectory = "Content";

            displayList    = new List<GameObject>();
            levelTime      = 0;
            frameCounter   = 0;
            backgroundManager = new BackgroundManager();

            currentState = GameState.Menu;
            levelState   = LevelState.SKY;

            menu = new MenuSystem();
            audio = AudioWrapper.GetAudioWrapper();

		}
        
		protected override void Initialize()
		{
			base.Initialize();
		}

		protected override void LoadContent()
		{

            // Must come first, because the menu textures below load through TextureManager, which
            // reads from this ContentManager.
            TextureManager.GetInstance().ContentManager = Content;
			spriteBatch = new SpriteBatch(GraphicsDevice);
            font        = Content.Load<SpriteFont>("BasicFont");
            
            menu.ButtonTexture = TextureManager.GetInstance().Load("Button");
            menu.LabelTexture  = TextureManager.GetInstance().Load("Label");
            
            menu.AddScreen("Main");
            menu.AddScreen("Instructions");

            // Draw polls the current screen's ReturnAction for these Play and Exit actions, while
            // the link buttons name the screen to go to.
            menu.AddButtonAction("Main", new Vector2(576, 200), "Play", MenuAction.Play);
            menu.AddButtonAction("Main", new Vector2(576, 300), "Exit", MenuAction.Exit);
            menu.AddButtonLink("Main", new Vector2(576, 250), "Instructions", "Instructions");
            menu.AddButtonLink("Instructions", new Vector2(576, 500), "Back", "Main");

            menu.AddLabel("Instructions", new Vector2(440, 150), new Vector2(400, 200), "How to play.\n\n Use the side arrow keys to move left or right");

            menu.GetScreen("Main").setBackgroundTexture("Start");
            menu.GetScreen("Main").setBackgroundSize(0, 0, graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight);

            menu.GetScreen("Instructions").setBackgroundTexture("Start");
            menu.GetScreen("Instructions").setBackgroundSize(0, 0, graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight);

			// Play always starts on the sky level, read from Levels/sky.xml under the working
			// directory. A missing file makes XDocument.Load throw here.
			currentLevel = new SkyLevel(this);
            currentLevel.LoadFromXMLFile(Directory.GetCurrentDirectory()+"//Levels//sky.xml");
			player       = new Player(Content, new string[] { "Player", "hit" });

            // 100 pixels above the bottom edge. Columns start at 340 and are 100 wide, so x 440 is
            // the left edge of column 1.
            player.Position = new Vector2(440, graphics.PreferredBackBufferHeight - 100);
            fretBar = new FretBar(graphics);

            
           HighScore = Content.Load<SpriteFont>("BasicFont");
           FontPos = new Vector2(1000, 20);

           // Only the first bar is drawn, and Update shrinks its width on each player hit.
           health = new HealthBar(Content);
           health.Load("Health");

           health.Position = new Vector2(20, 700);

           health2 = new HealthBar(Content);
           health2.Load("Health");

           health2.Position = new Vector2(960, 700);

            // Hands the sky level's intro and loop lists to the background manager, as ChangeLevel
            // does for later levels.
            backgroundManager.changeSource(currentLevel.backgroundData);

            fullscreen_flash = new Overlay(graphics, Color.White, true, false);
            fullscreen_pulse = new Overlay(graphics, Color.White, true, true);

            playfield_flash = new Overlay(graphics, Color.White, false, false);
            playfield_pulse = new Overlay(graphics, Color.White, false, true);

            fullscreen_overlay = new Overlay(graphics, Color.Black, true, false);
            playfield_overlay = new Overlay(graphics, Color.Black, false, false);
		}

		protected override void UnloadContent()
		{

		}

		protected override void Update(GameTime gameTime)
		{
            // Only the play state does work here, because the menu is driven from Draw.
            switch (currentState)
            {
                case GameState.Play:
                    frameCounter++;
                    
                    if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed ||
                        Keyboard.GetState().IsKeyDown(Keys.Escape))
                    {
                        this.Exit();
                    }
                    //  This leads to the creation of notes. Only happens after the intro has been 
                    //  done.
                    if (gameTime.TotalGameTime.TotalSeconds - playStartTime > WAITTIME)
                    {
                        // At XNA's default 60 updates a second the clock runs at 3 ticks a second,
                        // so a note at time 30 spawns about 10 s after the wait.
                        if (frameCounter % 20 == 0)
                        {
                            levelTime += 1;
                        }
                        // Called on every frame with the same tick for 20 frames. Level remembers
                        // the last tick it spawned, so each note appears once.
                        currentLevel.Update(levelTime);
                        backgroundManager.Update(gameTime);
                        player.Update(gameTime);

                        fullscreen_flash.Update(gameTime);
                        fullscreen_pulse.Update(gameTime);
                        playfield_flash.Update(gameTime);
                        playfield_pulse.Update(gameTime);
                        fullscreen_overlay.Update(gameTime);
                        playfield_overlay.Update(gameTime);

                        // Only one collided object is kept, since the loop stops at the first
                        // player hit. Removal waits until after the loop because the list can't
                        // change while foreach walks it.
                        GameObject collidedObject = null;
                        // check for collisions and remove objects outside the screen
                        foreach (GameObject obj in displayList)
                        {
                            //  Test to see whether an object has collided with the 
                            //  fretbar.
                            obj.Update(gameTime);
                            // Fires on every frame of contact, so an object passing through the
                            // fret bar repeats its effect entries for each frame it overlaps.
                            if (fretBar.CheckCollision(obj) || player.CheckCollision(obj))
                            {
                                foreach (KeyValuePair<string, string> entry in obj.OptionalElements)
                                {
                                    doActionFromXML(entry.Key, entry.Value);
                                }
                            }

                            if (player.CheckCollision(obj))
                            {
                                currentLevel.OnCollision(player, obj);
                            }
                            

                            //  Test to see whether our player has collided with an object in the 
                            //  displaylist.
                            if (player.CheckCollision(obj))
                            {
                                // Each hit takes 5 pixels off the health bar's width, and reaching
                                // 5 springs it back to 300: from 10, the next hit gives 5 and then
                                // resets to 300.
                                Rectangle temp = health.BoundingBox;
                                temp.Width -= 5;
                                if (temp.Width == 5)
                                {
                                    temp.Width = 300;
                                }
                                health.BoundingBox = temp;

                                collidedObject = obj;
                                // This field is separate from player.Score, which is what Draw
                                // shows and what the levels change.
                                Score += 10;
                                break;
                            }
                           
                        }
                        //  If an object had collided it needs to be removed from the display list 
                        //  here.
                        if (collidedObject != null)
                        {
                            displayList.Remove(collidedObject);
                        }
                        audio.Update(gameTime);
                    }
                    break;
            }
			base.Update(gameTime);
		}

		protected override void Draw(GameTime gameTime)
		{
            switch (currentState)
            {
                case GameState.Play:

                    IsMouseVisible = false;

                    GraphicsDevice.Clear(Color.Black);
                    // NonPremultiplied blending, so the overlays' alpha values blend as set.
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

                    backgroundManager.Draw(spriteBatch);



                    // Centres the score on FontPos at x 1000 by using half its measured size as
                    // the origin.
                    string value = player.Score.ToString();
                    Vector2 p = HighScore.MeasureString(value) / 2;
                    spriteBatch.DrawString(HighScore,value,FontPos,Color.LightGreen, 0, p, 1, 0,0.5f);

                    foreach (GameObject obj in displayList)
                    {
                        // Objects are drawn into AnimFrame, whose corner follows Position and
                        // whose size comes from the texture.
                        spriteBatch.Draw(obj.Texture, obj.AnimFrame, Color.White);
                    }

                    spriteBatch.Draw(player.Texture, player.Position, Color.White);

                    if(showGUI)
                        spriteBatch.Draw(health.Texture,health.BoundingBox, Color.White);


                    // Overlays are drawn last, in this order, so they cover the playfield and each
                    // later one covers the earlier ones.
                    fullscreen_flash.Draw(spriteBatch);
                    fullscreen_pulse.Draw(spriteBatch);
                    playfield_flash.Draw(spriteBatch);
                    playfield_pulse.Draw(spriteBatch);
                    fullscreen_overlay.Draw(spriteBatch);
                    playfield_overlay.Draw(spriteBatch);


                    spriteBatch.End();
                    break;
                case GameState.Menu:
                    IsMouseVisible = true;

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

                    // The menu runs inside the open sprite batch with the basic font. Its current
                    // screen's ReturnAction is checked right after, to exit or to start play.
                    menu.Update(spriteBatch, font);

                    if (menu.CurrentScreen.ReturnAction == MenuAction.Exit)
                    {
                        Exit();
                    }
                    // Starting play records the time the WAITTIME delay counts from and starts the
                    // level audio. Update picks up the Play state on the next frame.
                    if (menu.CurrentScreen.ReturnAction == MenuAction.Play)
                    {
                        currentState = GameState.Play;
                        playStartTime = gameTime.TotalGameTime.TotalSeconds;
                        audio.StartLevel();
                    }
                    spriteBatch.End();
                    break;
            }
                        
			base.Draw(gameTime);
		}

        /// <summary>
        /// Maps one element name from a note to an overlay change. Names with no case, such as the
        /// note's own type, time, speed and column, do nothing.
        /// </summary>
        public void doActionFromXML(string action, string parameter)
        {
            switch (action)
            {
                case "fullscreen_flash":
                    DoFullscreenFlash(parameter);
                    break;

                case "playfield_flash":
                    DoPlayfieldFlash(parameter);
                    break;

                case "fullscreen_pulse":
                    DoFullscreenPulse(parameter);
                    break;

                case "playfield_pulse":
                    DoPlayfieldPulse(parameter);
                    break;

                case "fullscreen_overlay":
                    DoFullscreenOverlay(parameter);
                    break;

                case "playfield_overlay":
                    DoPlayfieldOverlay(parameter);
                    break;

                case "fullscreen_pulse_speed":
                    SetFullscreenPulseSpeed(parameter);
                    break;

                case "fullscreen_pulse_strength":
                    SetFullscreenPulseStrength(parameter);
                    break;

                case "playfield_pulse_speed":
                    SetPlayfieldPulseSpeed(parameter);
                    break;

                case "playfield_pulse_strength":
                    SetPlayfieldPulseStrength(parameter);
                    break;
            }
        }

        /// <summary>
        /// Unlike the other flashes and pulses, this one also sets strength 255 and speed 32 each
        /// time it fires.
        /// </summary>
        private void DoFullscreenFlash(string color)
        {
            fullscreen_flash.Fill = strToColor(color);

            fullscreen_flash.Pulse(1.0f);
            fullscreen_flash.SetStrength(255);
            fullscreen_flash.SetSpeed(32);
        }

        private void DoPlayfieldFlash(string color)
        {
            playfield_flash.Fill = strToColor(color);
            playfield_flash.Pulse(1.0f);
        }

        private void DoFullscreenPulse(string color)
        {
            fullscreen_pulse.Fill = strToColor(color);
            fullscreen_pulse.Pulse(0.5f);
        }

        private void DoPlayfieldPulse(string color)
        {
            playfield_pulse.Fill = strToColor(color);
            playfield_pulse.Pulse(0.5f);
        }

        private void DoFullscreenOverlay(string color)
        {
            
            // For painting overlays, we allow the user to specify both the fill color and the 
            // alpha channel (a). We ignore this normally for pulse and flash.
            Color temp = strToColor(color);
            // Fill and alpha are kept apart here: "0,0,0,128" gives a black fill with Alpha 128,
            // and with no fourth value Alpha is 255.
            fullscreen_overlay.Fill = new Color(temp.R, temp.G, temp.B);
            fullscreen_overlay.Alpha = temp.A;
        }

        private void DoPlayfieldOverlay(string color)
        {
            Color temp = strToColor(color);
            playfield_overlay.Fill = new Color(temp.R, temp.G, temp.B);
            playfield_overlay.Alpha = temp.A;
        }

        private void SetPlayfieldPulseSpeed(string hz)
        {
            // Convert.ToDecimal parses with the current culture, so "1.5" needs a culture that
            // uses a dot as the decimal separator. Text that doesn't parse throws.
            playfield_pulse.SetSpeed((float)Convert.ToDecimal(hz));
        }

        private void SetFullscreenPulseSpeed(string hz)
        {
            fullscreen_pulse.SetSpeed((float)Convert.ToDecimal(hz));
        }

        private void SetPlayfieldPulseStrength(string str)
        {
            // The byte cast keeps the low 8 bits, so "300" becomes 44.
            playfield_pulse.SetStrength((byte)Convert.ToInt32(str));
        }

        private void SetFullscreenPulseStrength(string str)
        {
            fullscreen_pulse.SetStrength((byte)Convert.ToInt32(str));
        }

        /// <summary>
        /// Parses "r,g,b" or "r,g,b,a" as decimal integers, with alpha 255 by default. Fewer than
        /// three parts throws, and values over 255 wrap through the byte casts.
        /// </summary>
        private Color strToColor(string color)
        {
            String[] cols = color.Split(',');
            byte r = (byte)Convert.ToInt32(cols[0]);
            byte g = (byte)Convert.ToInt32(cols[1]);
            byte b = (byte)Convert.ToInt32(cols[2]);
            byte a = 255;

            if (cols.Length >= 4)
                a = (byte)Convert.ToInt32(cols[3]);

            return new Color(r, g, b, a);
        }

	}
}
