/*
 * Keeps named menu screens in a list and tracks which one is shown. Setup calls AddScreen for each
 * name, then AddLabel, AddButtonLink or AddButtonAction to place gadgets on a screen found by that
 * name; ButtonTexture and LabelTexture must be set first, because each new gadget reads its
 * texture's size. Update then draws the current screen's name as a title, lets that screen run,
 * and switches to any screen it returns.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hardcore_Sinkopation
{
    public class MenuSystem
    {
        private List<MenuScreen> screenList;
        private MenuScreen currentScreen;
        private Texture2D buttonTexture;
        private Texture2D labelTexture;

        public MenuSystem()
        {
            this.screenList = new List<MenuScreen>();
        }

        public Texture2D ButtonTexture
        {
            get { return this.buttonTexture; }
            set { this.buttonTexture = value; }
        }

        public Texture2D LabelTexture
        {
            get { return this.labelTexture; }
            set { this.labelTexture = value; }
        }

        public List<MenuScreen> ScreenList
        {
            get { return this.screenList; }
        }

        public MenuScreen LastScreen
        {
            get
            {
                if (this.screenList.Count == 0)
                    return null;

                return this.screenList[screenList.Count - 1];
            }
        }

        public MenuScreen CurrentScreen
        {
            get { return this.currentScreen; }
            set { this.currentScreen = value; }
        }

        /// <summary>
        /// Does nothing when no screen has the given name.
        /// </summary>
        public void AddLabel(String screen, Vector2 position, Vector2 size, String text)
        {
            MenuScreen currentScreen = this.GetScreen(screen);
            if (currentScreen != null)
            {
                currentScreen.AddLabel(new Label(position, this.LabelTexture, size ,text));
            }
        }

        public void AddButtonLink(String screen, Vector2 position, String caption, String link)
        {
            MenuScreen currentScreen = this.GetScreen(screen);
            if (currentScreen != null)
            {
                // The link target is looked up now, so it must already exist; otherwise null is
                // passed as the target.
                currentScreen.AddButtonLink(new Button(position, this.buttonTexture ,caption), this.GetScreen(link));
            }
        }

        public void AddButtonAction(String screen, Vector2 position, String caption, MenuAction action)
        {
            MenuScreen currentScreen = this.GetScreen(screen);
            if (currentScreen != null)
            {
                currentScreen.AddButtonAction(new Button(position, this.buttonTexture, caption), action);
            }
        }

        /// <summary>
        /// Compares each screen's Tag, which AddScreen sets to its name; with duplicate names the
        /// earliest screen wins, and an unknown name gives null.
        /// </summary>
        public MenuScreen GetScreen(String name)
        {
            if (this.screenList.Count != 0)
            {
                foreach (MenuScreen ms in screenList)
                {
                    if (((String)ms.Tag).Equals(name))
                    {
                        return ms;
                    }
                }
            }
            return null;
        }

        public void AddScreen(String name)
        {
            MenuScreen newMenu = new MenuScreen();
            newMenu.Tag = name;

            // The first screen added becomes current, so Update needs at least one screen.
            if (this.screenList.Count == 0)
                this.currentScreen = newMenu;

            this.screenList.Add(newMenu);
        }

        public void Update(SpriteBatch spriteBatch, SpriteFont font)
        {
            // The title is centered on x = 640 at y = 10: a name 200 pixels wide starts at x =
            // 540.
            spriteBatch.DrawString(font, (String)currentScreen.Tag,
                new Vector2(640 - font.MeasureString((String)currentScreen.Tag).X/2, 10), Color.White);

            this.currentScreen.Update(spriteBatch, font);

            // A non-null ReturnMenu switches screens after this frame's drawing.
            if (this.currentScreen.ReturnMenu != null)
                this.currentScreen = this.currentScreen.ReturnMenu;
        }
    }
}
